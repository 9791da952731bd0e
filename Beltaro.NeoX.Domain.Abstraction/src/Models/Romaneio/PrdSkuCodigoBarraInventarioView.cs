namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Barcode of a counted SKU, trailing blanks removed.
/// </summary>
public class PrdSkuCodigoBarraInventarioView
{
    public string? CodigoBarra { get; set; }
}
