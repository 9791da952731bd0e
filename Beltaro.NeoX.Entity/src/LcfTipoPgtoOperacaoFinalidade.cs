/*
 * Joins a required LcfOperacaoFinalidade row to a required LjvTipoPgto row and adds a byte
 * LxTipoAtendimentoIntegracao value.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_TIPO_PGTO_OPERACAO_FINALIDADE.
/// </summary>
public partial class LcfTipoPgtoOperacaoFinalidade
{
    public int IdTipoPgtoOperacaoFinalidade { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    /// <summary>
    /// byte key, range 0 to 255; its navigation is required and, like the other one, is still null
    /// on a new instance until it is loaded or assigned.
    /// </summary>
    public byte LxIdTipoPgto { get; set; }

    public byte LxTipoAtendimentoIntegracao { get; set; }

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; } = null!;

    public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; } = null!;
}
