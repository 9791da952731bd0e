/*
 * Holds one FIN_PAGAR_FATURA_RATEIO row linking a FinPagarFatura to a required FinContum. It has
 * nullable Percentual and Valor and optional IdCentroResultado and IdFilialPfj.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_FATURA_RATEIO.
/// </summary>
public partial class FinPagarFaturaRateio
{
    public int IdFinPagarFaturaRateio { get; set; }

    public DateTime? DataReferencia { get; set; }

    public int? IdCentroResultado { get; set; }

    /// <summary>
    /// Plain int backed by a required navigation, so it must be set before saving; 0 is saved
    /// otherwise.
    /// </summary>
    public int IdContaFinanceira { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarFatura { get; set; }

    public decimal? Percentual { get; set; }

    public decimal? Valor { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual FinPagarFatura IdPagarFaturaNavigation { get; set; } = null!;
}
