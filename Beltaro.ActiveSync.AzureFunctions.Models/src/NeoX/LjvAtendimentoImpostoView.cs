/*
 * One tax applied to a sale item: nullable rate, amount, base and accounting value, the tax
 * definition and its situation code, the matching note tax view, and a gift card list that stays
 * null unless filled.
 */
using System.Collections.Generic;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoImpostoView
    {
        public decimal? TaxaImposto { get; set; }
        public decimal? ValorImposto { get; set; }
        public decimal? BaseImposto { get; set; }        

        public LcfImpostoView LcfImposto { get; set; }
        public LcfImpostoCstView LcfImpostoCst { get; set; }
        public LnfNotaFiscalImpostoView LnfNotaFiscalImposto { get; set; }
        public List<LjvGiftCardView> GiftCard { get; set; }
        public decimal? ValorContabil { get; set; }
    }
}
