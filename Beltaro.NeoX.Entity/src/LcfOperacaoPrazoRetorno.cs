/*
 * Attaches a nullable PrazoRetorno to a required LcfOperacaoFinalidade row, with an optional IdUf
 * that has no navigation property here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_OPERACAO_PRAZO_RETORNO.
/// </summary>
public partial class LcfOperacaoPrazoRetorno
{
    public int IdOperacaoPrazoRetorno { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    public int? IdUf { get; set; }

    /// <summary>
    /// Nullable, so a missing value (null) stays distinct from a value of 0.
    /// </summary>
    public int? PrazoRetorno { get; set; }

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; } = null!;
}
