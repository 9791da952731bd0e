/*
 * Links a fiscal item to a source SKU through ExIdSkuOrigem; both references are required, while
 * CodSku is an optional string.
 */
namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalSku
{
    public int IdBeltaro { get; set; }

    public int IdItemFiscalSku { get; set; }

    public int IdItemFiscal { get; set; }

    public int ExIdSkuOrigem { get; set; }

    public string? CodSku { get; set; }

    public virtual PrdItemFiscal PrdItemFiscal { get; set; } = null!;

    public virtual PrdSkuProduto PrdSkuProdutoOrigem { get; set; } = null!;
}
