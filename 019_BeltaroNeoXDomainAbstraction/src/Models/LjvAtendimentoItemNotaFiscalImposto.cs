namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Tax of a sale item as it was written on the fiscal note: the sale, item, SKU and tax it
/// belongs to, with the note's number and series.
/// </summary>
public class LjvAtendimentoItemNotaFiscalImposto
{
    public long IdAtendimentoImposto { get; set; }
    public long IdAtendimento { get; set; }
    public long IdAtendimentoItem { get; set; }
    public int? IdSku { get; set; }
    public short IdImposto { get; set; }
    public string? DescImposto { get; set; }
    public decimal? Aliquota { get; set; }
    public decimal? ValorImposto { get; set; }
    public long? NfNumero { get; set; }
    public string? NfSerie { get; set; }
}
