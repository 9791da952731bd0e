/*
 * Narrows a PrdClasseAtributo to one TcsAtributo; it repeats that row's IdClasse and
 * IdAtributoDefinicao, and its navigation to that row is named Id.
 */
namespace Beltaro.NeoX.Entity;

public class PrdClasseAtributoFiltro
{
    public int IdBeltaro { get; set; }

    public int IdAtributo { get; set; }

    public short IdClasse { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public virtual PrdClasseAtributo Id { get; set; } = null!;

    public virtual TcsAtributo IdAtributoNavigation { get; set; } = null!;
}
