/*
 * Maps LX_FIN.FIN_AVISO_CREDITO_RATEIO, one split of a FinAvisoCredito onto a required FinContum,
 * with optional IdCentroResultado and IdFilialPfj.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_CREDITO_RATEIO.
/// </summary>
public partial class FinAvisoCreditoRateio
{
    public int IdFinAvisoCreditoRateio { get; set; }

    public DateTime? DataReferencia { get; set; }

    public int IdAvisoCredito { get; set; }

    public int? IdCentroResultado { get; set; }

    public int IdContaFinanceira { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Percentual and Valor are both nullable and neither is derived from the other here, so a row
    /// may carry either, both or none.
    /// </summary>
    public decimal? Percentual { get; set; }

    public decimal? Valor { get; set; }

    public virtual FinAvisoCredito IdAvisoCreditoNavigation { get; set; } = null!;

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;
}
