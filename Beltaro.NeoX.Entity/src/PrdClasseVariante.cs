/*
 * Groups PrdClasseVarianteNivel rows under one PrdClasse, named by DescClasseVariante, and lists
 * the PrdArtigo rows that use it; both collections start as empty sets.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdClasseVariante
{
    public PrdClasseVariante()
    {
        PrdArtigos = new HashSet<PrdArtigo>();
        PrdClasseVarianteNivels = new HashSet<PrdClasseVarianteNivel>();
    }

    public int IdBeltaro { get; set; }

    public int IdClasseVariante { get; set; }

    public short IdClasse { get; set; }

    public string DescClasseVariante { get; set; } = null!;

    /// <summary>
    /// Optional, unlike the per-level TcsAtributoDefinicao keys on PrdClasseVarianteNivel, which
    /// are required.
    /// </summary>
    public int? IdAtributoDefinicaoHorizontal { get; set; }

    public virtual TcsAtributoDefinicao? IdAtributoDefinicaoHorizontalNavigation { get; set; }

    public virtual PrdClasse IdClasseNavigation { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }

    public virtual ICollection<PrdClasseVarianteNivel> PrdClasseVarianteNivels { get; set; }
}
