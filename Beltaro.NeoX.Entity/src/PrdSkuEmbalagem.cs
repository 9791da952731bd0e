/*
 * Relates a SKU to IdSkuUnidadeMenor through a decimal Qtde; that second id has no reference
 * object here, and PorcAbsorcaoDesconto is optional.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuEmbalagem
{
    public int IdBeltaro { get; set; }

    public int IdSku { get; set; }

    public int IdSkuUnidadeMenor { get; set; }

    public decimal Qtde { get; set; }

    public string DescSku { get; set; } = null!;

    public decimal? PorcAbsorcaoDesconto { get; set; }

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;
}
