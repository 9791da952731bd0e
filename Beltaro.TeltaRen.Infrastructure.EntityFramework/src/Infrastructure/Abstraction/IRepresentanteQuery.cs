/*
 * Query over Representante with one chainable filter by a representante string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IRepresentanteQuery : IQuery<Representante>
    {
        IRepresentanteQuery ByRepresentante(string representante);
    }
}
