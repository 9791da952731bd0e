/*
 * Links a PrdClasse to a TcsAtributoDefinicao by IdClasse and IdAtributoDefinicao, with no
 * single-column key of its own; its PrdClasseAtributoFiltros collection starts as an empty set.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdClasseAtributo
{
    public PrdClasseAtributo()
    {
        PrdClasseAtributoFiltros = new HashSet<PrdClasseAtributoFiltro>();
    }

    public int IdBeltaro { get; set; }

    public short IdClasse { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual PrdClasse IdClasseNavigation { get; set; } = null!;

    public virtual ICollection<PrdClasseAtributoFiltro> PrdClasseAtributoFiltros { get; set; }
}
