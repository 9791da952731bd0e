/*
 * Entity linking a tax rule (long IdImpostoRegra) to one required LcfOperacao by short id and,
 * optionally, to one LcfFinalidade. A null IdFinalidade leaves IdFinalidadeNavigation null.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_OPERACAO.
/// </summary>
public partial class LcfImpostoRegraOperacao
{
    public int IdImpostoRegraOperacao { get; set; }

    public short? IdFinalidade { get; set; }

    public long IdImpostoRegra { get; set; }

    public short IdOperacao { get; set; }

    public virtual LcfFinalidade? IdFinalidadeNavigation { get; set; }

    public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; } = null!;

    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;
}
