/*
 * One line of an inbound invoice: the fiscal item identity, barcode, quantity, amounts, weights,
 * CEST id and sequence, plus the CFOP, unit, classification, ST specifier, apportionments, taxes
 * and a referenced-invoice item.
 */
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using System.Collections.Generic;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalItemEntradaView
{
    /// <summary>
    /// Unlike the outbound item, this constructor creates nothing, so every navigation and both
    /// lists start null and need a null check or an assignment before use.
    /// </summary>
    public LnfNotaFiscalItemEntradaView() { }

    public long IdNotaFiscalItemEntrada { get; set; }

    public long IdNotaFiscalEntrada { get; set; }

    /// <summary>
    /// Typed as object, so any value can be stored; the outbound item declares the same member as
    /// int?.
    /// </summary>
    public object ExIdItemFiscal { get; set; }

    public string CodItemFiscal { get; set; }

    public string DescItemFiscal { get; set; }

    public string CodigoBarra { get; set; }

    public decimal QtdeItem { get; set; }

    public decimal? ValorItem { get; set; }

    public decimal? ValorDescontoItem { get; set; }

    public decimal? PesoBruto { get; set; }

    public decimal? PesoLiquido { get; set; }

    public decimal? ValorAcrescimoItem { get; set; }

    public decimal? ValorFrete { get; set; }

    public decimal? ValorSeguro { get; set; }

    public decimal? ValorDespesa { get; set; }

    public int? IdCest { get; set; }

    public int? ItemSequencia { get; set; }

    public LcfCfopView LcfCfop { get; set; }

    public TbcUnidadeMedidaView TbcUnidadeMedida { get; set; }

    public LcfClassifFiscalView LcfClassifFiscal { get; set; }

    public LcfCodEspecificadorStView LcfCodEspecificadorSt { get; set; }

    public List<LnfNotaFiscalItemRateioView> LnfNotaFiscalItemRateios { get; set; }

    public List<LnfNotaFiscalItemEntradaImpostosView> LnfNotaFiscalItemEntradaImpostos { get; set; }
    
    public LojaNotaFiscalReferenciadaItemView LojaNotaFiscalReferenciadaItem { get; set; }
}
