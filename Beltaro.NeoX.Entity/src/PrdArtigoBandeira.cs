/*
 * Join row linking one PrdArtigo to one TbcBandeiraRede, with its own IdPrdArtigoBandeira key and
 * an IdBeltaro column.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoBandeira
{
    public int IdBeltaro { get; set; }

    public int IdPrdArtigoBandeira { get; set; }

    public int IdArtigo { get; set; }

    public int IdBandeiraRede { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
}
