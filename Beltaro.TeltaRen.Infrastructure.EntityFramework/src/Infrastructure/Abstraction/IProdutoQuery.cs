/*
 * Query over Produto with ByDescricaoContains on a descricao string and ByProdutoFull on a produto
 * string, both returning the query.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutoQuery : IQuery<Produto>
    {
        IProdutoQuery ByDescricaoContains(string descricao);
        IProdutoQuery ByProdutoFull(string produto);
    }
}
