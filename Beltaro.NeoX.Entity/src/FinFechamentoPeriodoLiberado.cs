/*
 * Stores a DataInicio to DataFim span and a DataLiberadoAte date for a required FinFechamento;
 * unlike its siblings it declares no IdBeltaro.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FECHAMENTO_PERIODO_LIBERADO.
/// </summary>
public partial class FinFechamentoPeriodoLiberado
{
    public int IdFechamentoPeriodoLiberado { get; set; }

    /// <summary>
    /// All three dates are nullable, and nothing here checks their order.
    /// </summary>
    public DateTime? DataFim { get; set; }

    public DateTime? DataInicio { get; set; }

    public DateTime? DataLiberadoAte { get; set; }

    public int IdFechamento { get; set; }

    public int? IdUsuario { get; set; }

    public virtual FinFechamento IdFechamentoNavigation { get; set; } = null!;
}
