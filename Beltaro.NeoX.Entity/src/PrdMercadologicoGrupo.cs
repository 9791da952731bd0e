/*
 * Builds a parent-child hierarchy of groups. Each group may name a parent through the nullable
 * IdPrdGrupoMercadologicoSuperior and its reference, and the Inverse set lists the groups whose
 * parent is this one. Walking upward ends at a group whose parent id is null. The constructor
 * starts all six collections as empty HashSets, including three PrdClasse sets for the main, Aux1
 * and Aux2 links.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdMercadologicoGrupo
{
    public PrdMercadologicoGrupo()
    {
        InverseIdPrdGrupoMercadologicoSuperiorNavigation = new HashSet<PrdMercadologicoGrupo>();
        PrdClasseIdPrdGrupoMercadologicoAux1Navigations = new HashSet<PrdClasse>();
        PrdClasseIdPrdGrupoMercadologicoAux2Navigations = new HashSet<PrdClasse>();
        PrdClasseIdPrdGrupoMercadologicoNavigations = new HashSet<PrdClasse>();
        PrdMercadologicoNivels = new HashSet<PrdMercadologicoNivel>();
        PrdMercadologicos = new HashSet<PrdMercadologico>();
    }

    public int IdBeltaro { get; set; }

    public int IdPrdGrupoMercadologico { get; set; }

    public string DescPrdGrupoMercadologico { get; set; } = null!;

    public int? IdPrdGrupoMercadologicoSuperior { get; set; }

    public bool Inativo { get; set; }

    public virtual PrdMercadologicoGrupo? IdPrdGrupoMercadologicoSuperiorNavigation { get; set; }

    public virtual ICollection<PrdMercadologicoGrupo> InverseIdPrdGrupoMercadologicoSuperiorNavigation { get; set; }

    public virtual ICollection<PrdClasse> PrdClasseIdPrdGrupoMercadologicoAux1Navigations { get; set; }

    public virtual ICollection<PrdClasse> PrdClasseIdPrdGrupoMercadologicoAux2Navigations { get; set; }

    public virtual ICollection<PrdClasse> PrdClasseIdPrdGrupoMercadologicoNavigations { get; set; }

    public virtual ICollection<PrdMercadologicoNivel> PrdMercadologicoNivels { get; set; }

    public virtual ICollection<PrdMercadologico> PrdMercadologicos { get; set; }
}
