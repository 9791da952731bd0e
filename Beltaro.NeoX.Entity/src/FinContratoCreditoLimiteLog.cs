/*
 * Records a limit change note for a contract, and optionally for one of its dependents, keeping
 * only the LimiteCreditoAnterior value and a required ObsLimiteLog text.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTRATO_CREDITO_LIMITE_LOG.
/// </summary>
public partial class FinContratoCreditoLimiteLog
{
    public int IdContratoCreditoLimiteLog { get; set; }

    public DateTime? DataLog { get; set; }

    public int IdContratoCredito { get; set; }

    public int? IdContratoCreditoDependente { get; set; }

    public int? IdUsuario { get; set; }

    public decimal? LimiteCreditoAnterior { get; set; }

    public string ObsLimiteLog { get; set; } = null!;

    public virtual FinContratoCredito IdContratoCreditoNavigation { get; set; } = null!;

    /// <summary>
    /// Optional, matching the nullable IdContratoCreditoDependente; when it is null the log relates
    /// to the contract alone.
    /// </summary>
    public virtual FinContratoCreditoDependente? IdContratoCreditoDependenteNavigation { get; set; }
}
