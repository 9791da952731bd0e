/*
 * Query over EstoqueProduto filtered by produto, corProduto and filial; despite the Get prefix,
 * the method returns the query to chain.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IEstoqueProdutoQuery : IQuery<EstoqueProduto>
    {
        IEstoqueProdutoQuery GetByProduto(string produto, string corProduto, string filial);
    }
}
