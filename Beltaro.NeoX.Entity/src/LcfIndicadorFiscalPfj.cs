/*
 * Entity for one indicador fiscal row keyed by int. Six collections reference it: CrmPfj and
 * TbcPfj rows, plus two each from LcfImpostoRegra and LcfRegraCfop, one for the filial side and
 * one for the PFJ side.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_INDICADOR_FISCAL_PFJ.
/// </summary>
public partial class LcfIndicadorFiscalPfj
{
    /// <summary>
    /// Two collections of the same type are needed because each rule or CFOP rule references this
    /// table twice. A rule whose IdIndicadorFiscalFilial and IdIndicadorFiscalPfj both equal this
    /// id appears in both sets.
    /// </summary>
    public LcfIndicadorFiscalPfj()
    {
        CrmPfjs = new HashSet<CrmPfj>();
        LcfImpostoRegraIdIndicadorFiscalFilialNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdIndicadorFiscalPfjNavigations = new HashSet<LcfImpostoRegra>();
        LcfRegraCfopIdIndicadorFiscalFilialNavigations = new HashSet<LcfRegraCfop>();
        LcfRegraCfopIdIndicadorFiscalPfjNavigations = new HashSet<LcfRegraCfop>();
        TbcPfjs = new HashSet<TbcPfj>();
    }

    public int IdIndicadorFiscalPfj { get; set; }

    public string DescIndicadorFiscalPfj { get; set; } = null!;

    public int? IdPais { get; set; }

    public bool Inativo { get; set; }

    public string? ObsIndicadorFiscalPfj { get; set; }

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdIndicadorFiscalFilialNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdIndicadorFiscalPfjNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdIndicadorFiscalFilialNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdIndicadorFiscalPfjNavigations { get; set; }

    public virtual ICollection<TbcPfj> TbcPfjs { get; set; }
}
