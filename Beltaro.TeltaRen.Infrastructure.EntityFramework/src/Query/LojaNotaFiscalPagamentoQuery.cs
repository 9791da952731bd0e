/*
 * Narrows LojaNotaFiscalPagamento rows either by IdNfPagamento or by CodigoFilial, NfNumero,
 * SerieNf and Sequencial. Each method adds a Where clause to the inherited Queryable and returns
 * the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaNotaFiscalPagamentoQuery(TeltaRenContext context) : Query<LojaNotaFiscalPagamento>(context), ILojaNotaFiscalPagamentoQuery
    {
        public ILojaNotaFiscalPagamentoQuery ByAKNf(string codigoFilial, string nfNumero, string serieNf, int sequencial)
        {
            // This is guarded on codigoFilial alone. Once it is non-empty, nfNumero, serieNf and
            // sequencial are compared as given.
            if (!string.IsNullOrEmpty(codigoFilial))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                                 x.NfNumero == nfNumero && x.SerieNf == serieNf && x.Sequencial == sequencial);
            }
            return this;
        }
        public ILojaNotaFiscalPagamentoQuery ByPkNf(int idNfPagamento)
        {
            // There is no guard, so every call adds the comparison, including for 0.
            Queryable = Queryable.Where(x => x.IdNfPagamento.Equals(idNfPagamento));
            return this;
        }
    }
}
