using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalPagamentoQuery : IQuery<LojaNotaFiscalPagamento>
    {
        ILojaNotaFiscalPagamentoQuery ByAKNf(string codigoFilial, string nfNumero, string serieNf, int sequencial);
        ILojaNotaFiscalPagamentoQuery ByPkNf(int idNfPagamento);
    }
}
