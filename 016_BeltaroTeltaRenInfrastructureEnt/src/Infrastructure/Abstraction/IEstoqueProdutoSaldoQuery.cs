using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IEstoqueProdutoSaldoQuery : IQuery<EstoqueProdutoSaldo>
    {
        IEstoqueProdutoSaldoQuery GetAll();
        IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndCor(string filial, string produto, string cor, string tamanho);
        IEstoqueProdutoSaldoQuery ByFilial(string filial);
        IEstoqueProdutoSaldoQuery ByFilialAndProduto(string filial, string produto);
        IEstoqueProdutoSaldoQuery ByFilialAndCodigoBarra(string filial, string codigoBarra);
        IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndCor(string filial, string produto, string cor);
        IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndTamanho(string filial, string produto, string tamanho);
    }
}
