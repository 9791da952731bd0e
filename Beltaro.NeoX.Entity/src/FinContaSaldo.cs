/*
 * Holds credit and debit totals, in two pairs, for one account, filial and date; unlike most rows
 * here it declares no Id property of its own.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_SALDO.
/// </summary>
public partial class FinContaSaldo
{
    public int IdFilialPfj { get; set; }

    public int IdContaFinanceira { get; set; }

    /// <summary>
    /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DataSaldo { get; set; }

    public decimal? CreditoMov { get; set; }

    public decimal? CreditoMovPadrao { get; set; }

    public decimal? DebitoMov { get; set; }

    public decimal? DebitoMovPadrao { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;
}
