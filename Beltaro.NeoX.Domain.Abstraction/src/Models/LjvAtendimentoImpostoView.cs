/*
 * Holds one tax line of an attendance item: an optional rate, amount and base, plus tax, CST and
 * note-tax views and a gift-card list. The constructor creates all four empty, so none of them
 * starts null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoImpostoView
{
    public LjvAtendimentoImpostoView()
    {
        LcfImposto = new LcfImpostoView();
        LcfImpostoCst = new LcfImpostoCstView();
        LnfNotaFiscalImposto = new LnfNotaFiscalImpostoView();
        GiftCard = new List<LjvGiftCardView>();
    }

    public decimal? TaxaImposto { get; set; }
    public decimal? ValorImposto { get; set; }
    public decimal? BaseImposto { get; set; }
    public LcfImpostoView LcfImposto { get; set; }
    public LcfImpostoCstView LcfImpostoCst { get; set; }
    public LnfNotaFiscalImpostoView LnfNotaFiscalImposto { get; set; }
    public List<LjvGiftCardView> GiftCard { get; set; }
}
