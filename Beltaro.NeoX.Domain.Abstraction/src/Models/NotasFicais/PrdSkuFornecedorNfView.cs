namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// Supplier mapping of a SKU for a note, holding a barcode, supplier reference, unit symbol,
/// optional conversion factor and two flags.
/// </summary>
public class PrdSkuFornecedorNfView
{
    public string CodigoBarra { get; set; }
    public string RefFornecedor { get; set; }
    public string SimboloUnidade { get; set; }
    /// <summary>
    /// The factor can be null even when IndicaConversaoUnidade is true, because the two fields are
    /// not tied together here.
    /// </summary>
    public decimal? FatorConversaoFornecedor { get; set; }
    public bool IndicaConversaoUnidade { get; set; }
    public bool IndicaDeParaSkuFornecedor { get; set; }
}
