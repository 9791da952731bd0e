namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

/// <summary>
/// One counted SKU of an inventory adjustment slip, with its barcodes.
/// </summary>
public class StkRomaneioAjusteItemInventarioView
{
    public List<PrdSkuCodigoBarraView> CodigoBarras { get; set; }
    public decimal? QtdeContagem { get; set; }
}
