/*
 * Narrows LojaNotaFiscalImposto rows by CodigoFilial, NfNumero, SerieNf, ItemImpressao and
 * SubItemTamanho, and ByPkNfItemImposto also filters by IdImposto. Each method adds one Where
 * clause to the inherited Queryable and returns the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaNotaFiscalImpostoQuery(TeltaRenContext context) : Query<LojaNotaFiscalImposto>(context), ILojaNotaFiscalImpostoQuery
    {
        public ILojaNotaFiscalImpostoQuery ByPkNfItem(string codigoFilial, string nfNumero, string serieNf, string itemImpressao, int subItemTamanho)
        {
            // All four strings must be non-empty, or no filter is added. subItemTamanho is not
            // checked, so 0 is compared like any other value.
            if (!string.IsNullOrEmpty(codigoFilial) && !string.IsNullOrEmpty(nfNumero) && !string.IsNullOrEmpty(serieNf) && !string.IsNullOrEmpty(itemImpressao))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                             x.NfNumero == nfNumero && x.SerieNf == serieNf && x.ItemImpressao == itemImpressao && x.SubItemTamanho == subItemTamanho);
            }
            return this;
        }

        public ILojaNotaFiscalImpostoQuery ByPkNfItemImposto(string codigoFilial, string nfNumero, string serieNf, int idImposto, string itemImpressao, int subItemTamanho)
        {
            // This uses the same guard as ByPkNfItem. idImposto joins the comparison but, like
            // subItemTamanho, plays no part in deciding whether the filter applies.
            if (!string.IsNullOrEmpty(codigoFilial) && !string.IsNullOrEmpty(nfNumero) && !string.IsNullOrEmpty(serieNf) && !string.IsNullOrEmpty(itemImpressao))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                             x.NfNumero == nfNumero && x.SerieNf == serieNf &&
                                             x.IdImposto == idImposto && x.ItemImpressao == itemImpressao && x.SubItemTamanho == subItemTamanho);
            }
            return this;
        }

    }
}
