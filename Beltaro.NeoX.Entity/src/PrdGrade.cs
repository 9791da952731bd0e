/*
 * A grade bound to one TcsAtributoDefinicao, whose PrdGradePosicao rows place attributes by
 * position and whose PrdArtigo rows reference it optionally; both collections start as empty sets.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdGrade
{
    public PrdGrade()
    {
        PrdArtigos = new HashSet<PrdArtigo>();
        PrdGradePosicaos = new HashSet<PrdGradePosicao>();
    }

    public int IdBeltaro { get; set; }

    public int IdGrade { get; set; }

    public string DescGrade { get; set; } = null!;

    public int IdAtributoDefinicao { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }

    public virtual ICollection<PrdGradePosicao> PrdGradePosicaos { get; set; }
}
