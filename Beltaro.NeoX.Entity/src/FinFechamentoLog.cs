/*
 * Records a timestamped Descricao for a required FinFechamento, keeping both IdUsuario and
 * NomeUsuario as given.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FECHAMENTO_LOG.
/// </summary>
public partial class FinFechamentoLog
{
    public int IdFechamentoLog { get; set; }

    public DateTime? DataHora { get; set; }

    public string? Descricao { get; set; }

    public int IdFechamento { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    /// <summary>
    /// Stored as text alongside IdUsuario; this class does not look it up from the id.
    /// </summary>
    public string? NomeUsuario { get; set; }

    public virtual FinFechamento IdFechamentoNavigation { get; set; } = null!;
}
