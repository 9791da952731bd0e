/*
 * Narrows LojaNotaFiscalItemNve rows by all six fields passed to ByPkNf. It adds one Where clause
 * to the inherited Queryable and returns the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaNotaFiscalItemNveQuery(TeltaRenContext context) : Query<LojaNotaFiscalItemNve>(context), ILojaNotaFiscalItemNveQuery
    {
        public ILojaNotaFiscalItemNveQuery ByPkNf(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho, string nve)
        {
            // Only codigoFilial is guarded. Once it is non-empty, the other five arguments are
            // compared as given, including null or empty strings.
            if (!string.IsNullOrEmpty(codigoFilial))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                                x.NfNumero == nfNumero && x.SerieNf == serieNf &&
                                                x.ItemImpressao == itemImpressao && x.SubItemTamanho == subItemTamanho && x.Nve == nve);
            }
            return this;
        }
    }
}
