/*
 * Link row pairing one PrdMercadologico with one TbcBandeiraRede; both ids are non-nullable ints
 * with matching required references.
 */
namespace Beltaro.NeoX.Entity;

public class PrdMercadologicoBandeira
{
    public int IdBeltaro { get; set; }

    public int IdPrdMercadologicoBandeira { get; set; }

    public int IdPrdMercadologico { get; set; }

    public int IdBandeiraRede { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual PrdMercadologico IdPrdMercadologicoNavigation { get; set; } = null!;
}
