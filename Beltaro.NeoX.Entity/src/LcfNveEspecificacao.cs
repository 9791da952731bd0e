/*
 * Entity for one NVE especificação code and description under a required LcfNveAtributo. It is
 * referenced from eight numbered especificação slots on PrdItemFiscalNve and eight on PrdSkuNve.
 * The sixteen collections are the inverse sides of those slots, so a row reached through one slot
 * is not seen through the others.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_NVE_ESPECIFICACAO.
/// </summary>
public partial class LcfNveEspecificacao
{
    /// <summary>
    /// Every collection starts as an empty HashSet, so EF Core and callers can add to it without a
    /// null check. A PrdSkuNve row that uses this especificação in slots 2 and 5 belongs to both
    /// PrdSkuNveIdNveEspecificacao2Navigations and PrdSkuNveIdNveEspecificacao5Navigations.
    /// </summary>
    public LcfNveEspecificacao()
    {
        PrdItemFiscalNveIdNveEspecificacao1Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao2Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao3Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao4Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao5Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao6Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao7Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveEspecificacao8Navigations = new HashSet<PrdItemFiscalNve>();
        PrdSkuNveIdNveEspecificacao1Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao2Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao3Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao4Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao5Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao6Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao7Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveEspecificacao8Navigations = new HashSet<PrdSkuNve>();
    }

    public int IdNveEspecificacao { get; set; }

    /// <summary>
    /// Non-nullable strings set to null!, so both are null on a new instance until assigned.
    /// </summary>
    public string CodNveEspecificacao { get; set; } = null!;

    public string DescNveEspecificacao { get; set; } = null!;

    /// <summary>
    /// Int, matching LcfNveAtributo.IdNveAtributo. That attribute's LcfNveEspecificacaos collection
    /// is the other side of IdNveAtributoNavigation.
    /// </summary>
    public int IdNveAtributo { get; set; }

    /// <summary>
    /// Required navigation left null until EF Core loads it or code assigns it, so reading it from
    /// a query without Include can throw.
    /// </summary>
    public virtual LcfNveAtributo IdNveAtributoNavigation { get; set; } = null!;

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao1Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao2Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao3Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao4Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao5Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao6Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao7Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveEspecificacao8Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao1Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao2Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao3Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao4Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao5Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao6Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao7Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveEspecificacao8Navigations { get; set; }
}
