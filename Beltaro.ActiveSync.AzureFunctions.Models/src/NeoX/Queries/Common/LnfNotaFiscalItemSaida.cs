/*
 * Outgoing invoice line with the same amount, lookup and related-invoice members as
 * LnfNotaFiscalItemEntrada. It has no order numbers or import additions, and its tax rows are
 * LnfNotaFiscalItemSaidaImposto.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// One line of an outgoing invoice. PrdExItemFiscal is the export fiscal item, read when there is
/// no regular one.
/// </summary>
public class LnfNotaFiscalItemSaida
{
    public int? IdItemFiscal { get; set; }
    public int? ItemSequencia { get; set; }
    public string ObsNotaFiscalItem { get; set; }
    public decimal? PesoLiquido { get; set; }
    /// <summary>
    /// QtdeItem is non-nullable and reads 0 when unset, whereas each value member is a nullable
    /// decimal whose null must be told apart from zero.
    /// </summary>
    public decimal QtdeItem { get; set; }
    public decimal? ValorItem { get; set; }
    public decimal? ValorItemOriginal { get; set; }
    public decimal? ValorDescontoItem { get; set; }
    public decimal? ValorAcrescimoItem { get; set; }
    public decimal? ValorFrete { get; set; }
    public decimal? ValorSeguro { get; set; }
    public decimal? ValorDespesa { get; set; }
    public decimal? ValorImpostoAgregado { get; set; }
    public PrdItemFiscal PrdItemFiscal { get; set; }
    /// <summary>
    /// Both fiscal-item members are of type PrdItemFiscal, and either may be null.
    /// </summary>
    public PrdItemFiscal PrdExItemFiscal { get; set; }
    public TbcUnidadeMedidaView TbcUnidadeMedida { get; set; }
    public LcfClassifFiscalView LcfClassifFiscal { get; set; }
    public LcfCodEspecificadorStView LcfCodEspecificadorSt { get; set; }
    public LcfCfopView LcfCfop { get; set; }
    public LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
    public List<LnfNotaFiscalItemSaidaImposto> LnfNotaFiscalItemSaidaImpostos { get; set; }
    public List<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas { get; set; }
}
