/*
 * Entity for one NVE attribute of a classif fiscal, with a required short IdClassifFiscal, an
 * order number, a sigla and its LcfNveEspecificacao children. The sixteen PrdItemFiscalNve and
 * PrdSkuNve collections mirror eight numbered attribute slots on each of those types, so one
 * attribute can be reached from any slot.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_NVE_ATRIBUTO.
/// </summary>
public partial class LcfNveAtributo
{
    /// <summary>
    /// Each collection is the inverse side of one numbered relation from PrdItemFiscalNve or
    /// PrdSkuNve. A row that uses this attribute in slots 1 and 3 appears in both
    /// PrdItemFiscalNveIdNveAtributo1Navigations and PrdItemFiscalNveIdNveAtributo3Navigations. All
    /// sets start empty, so they can be enumerated or filled without a null check.
    /// </summary>
    public LcfNveAtributo()
    {
        LcfNveEspecificacaos = new HashSet<LcfNveEspecificacao>();
        PrdItemFiscalNveIdNveAtributo1Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo2Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo3Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo4Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo5Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo6Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo7Navigations = new HashSet<PrdItemFiscalNve>();
        PrdItemFiscalNveIdNveAtributo8Navigations = new HashSet<PrdItemFiscalNve>();
        PrdSkuNveIdNveAtributo1Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo2Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo3Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo4Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo5Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo6Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo7Navigations = new HashSet<PrdSkuNve>();
        PrdSkuNveIdNveAtributo8Navigations = new HashSet<PrdSkuNve>();
    }

    public int IdNveAtributo { get; set; }

    public string DescNveAtributo { get; set; } = null!;

    public short IdClassifFiscal { get; set; }

    /// <summary>
    /// A plain int; nothing in this class keeps it unique per IdClassifFiscal, so sorting
    /// attributes by it may meet ties.
    /// </summary>
    public int OrdemNveAtributo { get; set; }

    /// <summary>
    /// Required strings initialised with null!, so they hold null on a new instance until assigned.
    /// </summary>
    public string SiglaNveAtributo { get; set; } = null!;

    /// <summary>
    /// Required navigation paired with the short IdClassifFiscal. It is null until loaded or
    /// assigned, even though its type is non-nullable.
    /// </summary>
    public virtual LcfClassificacaoFiscal IdClassifFiscalNavigation { get; set; } = null!;

    /// <summary>
    /// LcfNveEspecificacao rows point back here through their int IdNveAtributo.
    /// </summary>
    public virtual ICollection<LcfNveEspecificacao> LcfNveEspecificacaos { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo1Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo2Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo3Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo4Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo5Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo6Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo7Navigations { get; set; }

    public virtual ICollection<PrdItemFiscalNve> PrdItemFiscalNveIdNveAtributo8Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo1Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo2Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo3Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo4Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo5Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo6Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo7Navigations { get; set; }

    public virtual ICollection<PrdSkuNve> PrdSkuNveIdNveAtributo8Navigations { get; set; }
}
