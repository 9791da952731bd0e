/*
 * Stores one external code for a SKU; CodPadrao is a per-row flag with no cross-row check here.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuExterno
{
    public int IdSkuExterno { get; set; }

    public int IdSku { get; set; }

    public string CodSkuExterno { get; set; } = null!;

    public bool CodPadrao { get; set; }

    public virtual PrdSkuProduto PrdSkuProduto { get; set; } = null!;
}
