/*
 * Link row pairing a SKU with a TbcFilial; it carries only the two non-nullable ids and their
 * references.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuFilial
{
    public int IdBeltaro { get; set; }

    public int IdSku { get; set; }

    public int IdFilialPfj { get; set; }

    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;
}
