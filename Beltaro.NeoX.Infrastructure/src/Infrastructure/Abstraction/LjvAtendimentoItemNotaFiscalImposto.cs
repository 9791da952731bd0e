namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    /// <summary>
    /// One tax of a sale item as the sale's outgoing invoice carries it: the sale's tax row
    /// (IdAtendimentoImposto, item, SKU, tax) with the invoice number and series and the invoice
    /// item's rate and value for the same tax.
    /// </summary>
    public class LjvAtendimentoItemNotaFiscalImposto
    {
        public long IdAtendimentoImposto { get; set; }
        public long IdAtendimento { get; set; }
        public long IdAtendimentoItem { get; set; }
        public int? IdSku { get; set; }
        public short IdImposto { get; set; }
        public string DescImposto { get; set; }
        public long? NfNumero { get; set; }
        public string NfSerie { get; set; }
        public decimal? Aliquota { get; set; }
        public decimal? ValorImposto { get; set; }
    }
}
