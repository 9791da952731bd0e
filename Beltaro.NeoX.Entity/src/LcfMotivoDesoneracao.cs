/*
 * Entity for one motivo de desoneração code tied to a required LcfImposto by short id. It holds
 * the tax rules that reference it through their nullable IdMotivoDesoneracao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_MOTIVO_DESONERACAO.
/// </summary>
public partial class LcfMotivoDesoneracao
{
    public LcfMotivoDesoneracao()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
    }

    public int IdMotivoDesoneracao { get; set; }

    public string CodMotivoDesoneracao { get; set; } = null!;

    public string DescMotivoDesoneracao { get; set; } = null!;

    public short IdImposto { get; set; }

    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }
}
