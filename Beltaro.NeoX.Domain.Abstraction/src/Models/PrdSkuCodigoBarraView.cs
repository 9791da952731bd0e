/*
 * Holds one barcode string for a SKU, listed by PrdSkuProdutoView.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class PrdSkuCodigoBarraView
{
    public PrdSkuCodigoBarraView() { }

    public string CodigoBarra { get; set; }
}
