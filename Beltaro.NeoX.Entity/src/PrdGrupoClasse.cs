/*
 * Names a group of PrdClasse rows by DescGrupoClasse; its short key matches
 * PrdClasse.IdGrupoClasse, and its collection starts empty.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdGrupoClasse
{
    public PrdGrupoClasse()
    {
        PrdClasses = new HashSet<PrdClasse>();
    }

    public int IdBeltaro { get; set; }

    public short IdGrupoClasse { get; set; }

    public string DescGrupoClasse { get; set; } = null!;

    public virtual ICollection<PrdClasse> PrdClasses { get; set; }
}
