/*
 * One tax amount on an invoice, keyed by invoice number and series, with its rate, tax id and
 * description; every field is nullable.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalImpostoView
{
    public LnfNotaFiscalImpostoView() { }

    public Int64? NfNumero { get; set; }
    
    public string? NfSerie { get; set; }
    
    public decimal? Aliquota { get; set; }
    
    public short? IdImposto { get; set; }
    
    public string? DescImposto { get; set; }
    
    public decimal? ValorImposto { get; set; }
}
