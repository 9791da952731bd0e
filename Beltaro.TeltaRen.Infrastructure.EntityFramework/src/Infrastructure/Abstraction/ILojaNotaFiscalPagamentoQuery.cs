/*
 * Query over LojaNotaFiscalPagamento; its ByPkNf filter takes only an integer idNfPagamento and
 * returns the query type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalPagamentoQuery : IQuery<LojaNotaFiscalPagamento>
    {
        ILojaNotaFiscalPagamentoQuery ByPkNf(int idNfPagamento);
    }
}
