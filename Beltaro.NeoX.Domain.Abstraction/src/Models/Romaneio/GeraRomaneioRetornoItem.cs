namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Posted packing-list item of one SKU, with its order item and unit value.
/// </summary>
public class GeraRomaneioRetornoItem
{
    public int IdGeraRomaneioRetorno { get; set; }
    public int IdGeraRomaneioRetornoItem { get; set; }
    public int IdSku { get; set; }
    public long IdStkRomaneioItem { get; set; }
    public int? IdLgePedidoItem { get; set; }
    public decimal? QtdeRomaneioItem { get; set; }
    public decimal? ValorUnitario { get; set; }
}
