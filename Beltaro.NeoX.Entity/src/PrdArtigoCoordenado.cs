/*
 * Join row placing one PrdArtigo on one PrdCoordenadoCartela, whose key it holds as IdPrdCartela.
 */
namespace Beltaro.NeoX.Entity;

public class PrdArtigoCoordenado
{
    public int IdBeltaro { get; set; }

    public int IdPrdArtigoCoordenado { get; set; }

    public int IdPrdCartela { get; set; }

    public int IdArtigo { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual PrdCoordenadoCartela IdPrdCartelaNavigation { get; set; } = null!;
}
