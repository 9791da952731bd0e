/*
 * Join row linking one PrdArtigo to one LjvCanalVendum; its key and foreign key use the spelling
 * Venda while the class names use Vendum.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoCanalVendum
{
    public int IdBeltaro { get; set; }

    public int IdPrdArtigoCanalVenda { get; set; }

    public int IdLjvCanalVenda { get; set; }

    public int IdArtigo { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual LjvCanalVendum IdLjvCanalVendaNavigation { get; set; } = null!;
}
