/*
 * One tax on an outbound invoice item: the rate, amount, base and situation code. The tax view is
 * created empty, and the rule link LcfImpostoRegra is left null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalItemSaidaImpostosView
{
    public LnfNotaFiscalItemSaidaImpostosView()
    {
        this.LcfImposto = new();
    }
    public decimal? Aliquota {  get; set; }
    public decimal? ValorImposto { get; set; }
    public decimal? ValorBaseImposto { get; set; }
    public string? CodSituacaoTributaria { get; set; }
    public LcfImpostoView LcfImposto { get; set; }
    public LcfImpostoRegraView LcfImpostoRegra { get; set; }
}
