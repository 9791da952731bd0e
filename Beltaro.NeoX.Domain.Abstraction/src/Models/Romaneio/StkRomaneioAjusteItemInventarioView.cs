namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Counted SKU of an inventory adjustment with its barcodes.
/// </summary>
public class StkRomaneioAjusteItemInventarioView
{
    public int IdSku { get; set; }
    public decimal? QtdeContagem { get; set; }
    public List<PrdSkuCodigoBarraInventarioView> CodigoBarras { get; set; } = new();
}
