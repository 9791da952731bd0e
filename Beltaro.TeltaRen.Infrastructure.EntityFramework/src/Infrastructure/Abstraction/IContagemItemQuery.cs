/*
 * Query over ContagemItem filtered by one nomeContagem plus produtos and coresProduto lists,
 * returning the query type to chain.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IContagemItemQuery : IQuery<ContagemItem>
    {
        IContagemItemQuery ByChavePrimariaList(string nomeContagem, IList<string> produtos, IList<string> coresProduto);
    }
}
