using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_FATURA_RATEIO.
/// </summary>
public partial class FinReceberFaturaRateio
{
    public int IdFinReceberFaturaRateio { get; set; }

    public DateTime? DataReferencia { get; set; }

    public int? IdCentroResultado { get; set; }

    /// <summary>
    /// Account and invoice keys are required; IdCentroResultado and IdFilialPfj may be null.
    /// </summary>
    public int IdContaFinanceira { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberFatura { get; set; }

    /// <summary>
    /// Percentual and Valor are each nullable, so either may be set alone.
    /// </summary>
    public decimal? Percentual { get; set; }

    public decimal? Valor { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual FinReceberFatura IdReceberFaturaNavigation { get; set; } = null!;
}
