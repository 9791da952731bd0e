/*
 * Same shape as LnfNotaFiscalItemEntradaImposto except the back reference IdNotaFiscalItemSaida, a
 * nullable long; base, rate and amount are nullable decimals.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// One tax row of an outgoing invoice item.
/// </summary>
public class LnfNotaFiscalItemSaidaImposto
{
    public long? IdNotaFiscalItemSaida { get; set; }
    public short IdImposto { get; set; }
    public string CodSituacaoTributaria { get; set; }
    public decimal? ValorBaseImposto { get; set; }
    public decimal? Aliquota { get; set; }
    public decimal? ValorImposto { get; set; }
    public string IdNbm { get; set; }
    public LcfImposto LcfImposto { get; set; }
}
