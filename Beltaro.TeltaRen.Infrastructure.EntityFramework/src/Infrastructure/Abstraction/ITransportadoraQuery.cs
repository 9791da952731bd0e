/*
 * Query over Transportadora with one chainable filter by a cnpj string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ITransportadoraQuery : IQuery<Transportadora>
    {
        ITransportadoraQuery ByCnpj(string cnpj);
    }
}
