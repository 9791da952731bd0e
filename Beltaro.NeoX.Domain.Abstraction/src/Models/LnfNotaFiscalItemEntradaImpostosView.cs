/*
 * One tax applied to an inbound invoice item: the rate, amount, base and tax situation code. The
 * tax view is created empty, and the rule navigation is left null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalItemEntradaImpostosView
{
    public LnfNotaFiscalItemEntradaImpostosView()
    {
        this.LcfImposto = new();
    }
    public decimal? Aliquota {  get; set; }
    public decimal? ValorImposto { get; set; }
    public decimal? ValorBaseImposto { get; set; }
    public string? CodSituacaoTributaria { get; set; }
    public LcfImpostoView LcfImposto { get; set; }
    public virtual LcfImpostoRegraView IdImpostoRegraNavigation { get; set; }
}
