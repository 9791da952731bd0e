/*
 * Holds one LCF_FORMULA header whose LcfFormulaItem rows make up its parts, and which
 * LcfImpostoRegra rows refer to.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_FORMULA.
/// </summary>
public partial class LcfFormula
{
    public LcfFormula()
    {
        // A HashSet has no defined order, so sort by LcfFormulaItem.Ordem wherever the sequence of
        // items matters.
        LcfFormulaItems = new HashSet<LcfFormulaItem>();
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
    }

    public int IdFormula { get; set; }

    public string? DescFormula { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<LcfFormulaItem> LcfFormulaItems { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }
}
