/*
 * One line of an outbound invoice: the fiscal item identity, barcode, quantity, amounts, weights
 * and sequence, plus the CFOP, unit, classification, apportionments and taxes.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalItemSaidaView
{
    /// <summary>
    /// Creates the CFOP, unit and classification views and both lists, so a mapper can set their
    /// members without null checks; the inbound item's constructor creates none of these.
    /// </summary>
    public LnfNotaFiscalItemSaidaView() 
    { 
        this.LcfCfop = new();
        this.TbcUnidadeMedida = new();
        this.LcfClassifFiscal = new();
        this.LnfNotaFiscalItemRateios = new();
        this.LnfNotaFiscalItemSaidaImpostos = new();
    }

    public long IdNotaFiscalItemSaida { get; set; }

    public long IdNotaFiscalSaida { get; set; }

    /// <summary>
    /// Nullable int here, while the inbound item declares this member as object.
    /// </summary>
    public int? ExIdItemFiscal { get; set; }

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

    public int? ItemSequencia { get; set; }

    public LcfCfopView LcfCfop { get; set; }

    public TbcUnidadeMedidaView TbcUnidadeMedida { get; set; }

    public LcfClassifFiscalView LcfClassifFiscal { get; set; }

    public List<LnfNotaFiscalItemRateioView> LnfNotaFiscalItemRateios { get; set; }

    public List<LnfNotaFiscalItemSaidaImpostosView> LnfNotaFiscalItemSaidaImpostos { get; set; }
}
