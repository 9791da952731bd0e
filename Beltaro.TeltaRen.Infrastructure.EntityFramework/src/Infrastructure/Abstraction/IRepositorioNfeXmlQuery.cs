/*
 * Query over RepositorioNfeXml with one chainable filter by a chaveNfe string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IRepositorioNfeXmlQuery : IQuery<RepositorioNfeXml>
    {
        IRepositorioNfeXmlQuery ByChaveNfe(string chaveNfe);
    }
}
