/*
 * Holds one per-line result of a processing run: Conteudo, Mensagem, the processing time, an
 * optional line number and related ids, and the successo flag. It belongs to one
 * FinTituloProcessoLog through IdTituloProcessoLog.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_TITULO_PROCESSO_LINHA_LOG.
/// </summary>
public partial class FinTituloProcessoLinhaLog
{
    public int IdTituloProcessoLinhaLog { get; set; }

    public string Conteudo { get; set; } = null!;

    public DateTime DataProcessamento { get; set; }

    public int? IdDocMov { get; set; }

    public int? IdTituloParcela { get; set; }

    public int IdTituloProcessoLog { get; set; }

    public string Mensagem { get; set; } = null!;

    public int? NumeroLinha { get; set; }

    public bool successo { get; set; }

    public virtual FinTituloProcessoLog IdTituloProcessoLogNavigation { get; set; } = null!;
}
