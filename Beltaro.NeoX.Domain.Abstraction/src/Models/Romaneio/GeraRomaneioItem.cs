/*
 * Describes one line of a posting request. It links back to its request through IdGeraRomaneio and
 * may carry a list of related invoices, which, unlike the request's own lists, starts null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// One SKU line to post, with its purchase order and the related invoices it comes from.
/// </summary>
public class GeraRomaneioItem
{
    public int IdGeraRomaneio { get; set; }
    public int IdGeraRomaneioItem { get; set; }
    public int IdSku { get; set; }
    public byte? LxFatorStkMovQtde { get; set; }
    public byte? LxFatorStkMovValor { get; set; }
    public decimal QtdeRomaneioItem { get; set; }
    public decimal? QtdeRomaneioItemRetornado { get; set; }
    public decimal? ValorRomaneioItem { get; set; }
    public decimal? ValorDescontoItem { get; set; }
    public decimal? ValorAcrescimoItem { get; set; }
    public decimal? ValorCompoeMedio { get; set; }
    public decimal? ValorAdicionalCmGerencial { get; set; }
    public string? NumeroSerie { get; set; }
    public int? NumeroPedidoCompra { get; set; }
    public int? IdLgePedidoItem { get; set; }
    /// <summary>
    /// Null by default, so readers must check it before iterating.
    /// </summary>
    public List<GeraRomaneioItemNfRelacionada>? GeraRomaneioItemNfRelacionadaLista { get; set; }
}
