/*
 * A product class inside one PrdGrupoClasse, carrying settings also found on PrdArtigo, such as
 * NumeroDecimais and CtrlEstoque, plus one required and two optional PrdMercadologicoGrupo
 * references. The constructor gives its three collections empty sets; they hold the PrdArtigo,
 * PrdClasseAtributo and PrdClasseVariante rows that point back to it.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdClasse
{
    public PrdClasse()
    {
        PrdArtigos = new HashSet<PrdArtigo>();
        PrdClasseAtributos = new HashSet<PrdClasseAtributo>();
        PrdClasseVariantes = new HashSet<PrdClasseVariante>();
    }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// A short key; PrdArtigo, PrdClasseAtributo, PrdClasseAtributoFiltro and PrdClasseVariante all
    /// store it as a short too.
    /// </summary>
    public short IdClasse { get; set; }

    public short IdGrupoClasse { get; set; }

    public string DescClasse { get; set; } = null!;

    public string? LxIndicadorMercadoria { get; set; }

    /// <summary>
    /// A plain byte here, while PrdArtigo.NumeroDecimais is nullable.
    /// </summary>
    public byte NumeroDecimais { get; set; }

    public bool SugestaoBeltaro { get; set; }

    public bool CtrlEstoque { get; set; }

    public bool Inativo { get; set; }

    public int IdPrdGrupoMercadologico { get; set; }

    public int? IdPrdGrupoMercadologicoAux1 { get; set; }

    public int? IdPrdGrupoMercadologicoAux2 { get; set; }

    public virtual PrdGrupoClasse IdGrupoClasseNavigation { get; set; } = null!;

    public virtual PrdMercadologicoGrupo? IdPrdGrupoMercadologicoAux1Navigation { get; set; }

    public virtual PrdMercadologicoGrupo? IdPrdGrupoMercadologicoAux2Navigation { get; set; }

    public virtual PrdMercadologicoGrupo IdPrdGrupoMercadologicoNavigation { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }

    public virtual ICollection<PrdClasseAtributo> PrdClasseAtributos { get; set; }

    public virtual ICollection<PrdClasseVariante> PrdClasseVariantes { get; set; }
}
