/*
 * Pairs two LcfOperacaoFinalidade rows, so the class carries two separate required keys and two
 * navigations of the same target type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_OPERACAO_RELACIONADA.
/// </summary>
public partial class LcfOperacaoRelacionada
{
    public int IdOperacaoRelacionada { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    /// <summary>
    /// Nothing in this class keeps this id different from IdOperacaoFinalidade.
    /// </summary>
    public int IdOperacaoFinalidadeRelacionada { get; set; }

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; } = null!;

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeRelacionadaNavigation { get; set; } = null!;
}
