/*
 * Query over EstoqueProdutoSaldo with one chainable filter that takes filial, produto and cor, all
 * as strings.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IEstoqueProdutoSaldoQuery : IQuery<EstoqueProdutoSaldo>
    {
        IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndCor(string filial, string produto, string cor);
    }
}
