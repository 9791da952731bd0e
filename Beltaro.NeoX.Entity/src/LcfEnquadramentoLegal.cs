/*
 * Holds one LCF_ENQUADRAMENTO_LEGAL row tied to a required LcfImposto and referred to by
 * LcfImpostoRegra rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_ENQUADRAMENTO_LEGAL.
/// </summary>
public partial class LcfEnquadramentoLegal
{
    public LcfEnquadramentoLegal()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
    }

    public int IdEnquadramentoLegal { get; set; }

    public string CodEnquadramentoLegal { get; set; } = null!;

    /// <summary>
    /// Text stored on this row itself; it is not read from IdImpostoNavigation.DescImposto.
    /// </summary>
    public string DescImposto { get; set; } = null!;

    public short IdImposto { get; set; }

    public byte? LxGrupoCst { get; set; }

    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }
}
