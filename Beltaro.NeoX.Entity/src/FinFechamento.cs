/*
 * Holds a dated fechamento for an optional filial, typed by a nullable byte, and collects its
 * FinFechamentoLog and FinFechamentoPeriodoLiberado rows, each of which has a required reference
 * back here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FECHAMENTO.
/// </summary>
public partial class FinFechamento
{
    /// <summary>
    /// Both sets start empty, so adding to them needs no null check.
    /// </summary>
    public FinFechamento()
    {
        FinFechamentoLogs = new HashSet<FinFechamentoLog>();
        FinFechamentoPeriodoLiberados = new HashSet<FinFechamentoPeriodoLiberado>();
    }

    public int IdFechamento { get; set; }

    public DateTime? DataFechamento { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxTipoFechamento { get; set; }

    public virtual ICollection<FinFechamentoLog> FinFechamentoLogs { get; set; }

    public virtual ICollection<FinFechamentoPeriodoLiberado> FinFechamentoPeriodoLiberados { get; set; }
}
