/*
 * Join row linking one PrdCatalogo, through its IdCatalogoAtributo key, to one LjvCanalVendum.
 */
namespace Beltaro.NeoX.Entity;

public class PrdCatalogoCanalVendum
{
    public int IdBeltaro { get; set; }

    public int IdPrdCatalogoCanalVenda { get; set; }

    public int IdCatalogoAtributo { get; set; }

    public int IdLjvCanalVenda { get; set; }

    public virtual PrdCatalogo IdCatalogoAtributoNavigation { get; set; } = null!;

    public virtual LjvCanalVendum IdLjvCanalVendaNavigation { get; set; } = null!;
}
