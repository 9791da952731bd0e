/*
 * One part of an LcfFormula, with a required IdFormula, an optional tax link, field, operator and
 * separator strings, an Ordem position and two flags.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_FORMULA_ITEM.
/// </summary>
public partial class LcfFormulaItem
{
    public int IdFormulaItem { get; set; }

    public bool EntradaNumerica { get; set; }

    public int IdFormula { get; set; }

    public short? IdImposto { get; set; }

    public bool IncideAposBase { get; set; }

    public string? LxCampo { get; set; }

    public string? LxOperador { get; set; }

    public string? LxOperadorSeparador { get; set; }

    public string? LxSeparador { get; set; }

    /// <summary>
    /// Non-nullable int, so every item has a position; nothing here stops two items in one formula
    /// from sharing the same value.
    /// </summary>
    public int Ordem { get; set; }

    public virtual LcfFormula IdFormulaNavigation { get; set; } = null!;

    public virtual LcfImposto? IdImpostoNavigation { get; set; }
}
