/*
 * Narrows LojaNotaFiscalItem rows by the five fields passed to ByPklojaNfItem. It adds one Where
 * clause to the inherited Queryable and returns the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaNotaFiscalItemQuery(TeltaRenContext context) : Query<LojaNotaFiscalItem>(context), ILojaNotaFiscalItemQuery
    {
        public ILojaNotaFiscalItemQuery ByPklojaNfItem(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho)
        {
            // Only codigoFilial decides whether the filter is added. The other four arguments are
            // then compared as given.
            if (!string.IsNullOrEmpty(codigoFilial))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                             x.NfNumero == nfNumero && x.SerieNf == serieNf && x.ItemImpressao == itemImpressao && x.SubItemTamanho == subItemTamanho);
            }
            return this;
        }
    }
}
