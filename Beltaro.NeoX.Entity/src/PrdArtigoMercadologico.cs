/*
 * Join row adding further PrdMercadologico links to a PrdArtigo, beyond the one required and two
 * optional references that PrdArtigo carries itself.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoMercadologico
{
    public int IdBeltaro { get; set; }

    public int IdPrdArtigoMercadologico { get; set; }

    public int IdPrdMercadologico { get; set; }

    public int IdArtigo { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual PrdMercadologico IdPrdMercadologicoNavigation { get; set; } = null!;
}
