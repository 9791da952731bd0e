/*
 * Maps one FinAvisoDebitoRateio line, tied to one FinAvisoDebito and to one FinContum through the
 * required IdContaFinanceira. Percentual and Valor are both nullable, and nothing here derives one
 * from the other.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_DEBITO_RATEIO.
/// </summary>
public partial class FinAvisoDebitoRateio
{
    public int IdFinAvisoDebitoRateio { get; set; }

    public DateTime? DataReferencia { get; set; }

    public int IdAvisoDebito { get; set; }

    /// <summary>
    /// IdCentroResultado and IdFilialPfj have no navigation property, so only their raw ids are
    /// reachable from this class.
    /// </summary>
    public int? IdCentroResultado { get; set; }

    public int IdContaFinanceira { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public decimal? Percentual { get; set; }

    public decimal? Valor { get; set; }

    public virtual FinAvisoDebito IdAvisoDebitoNavigation { get; set; } = null!;

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;
}
