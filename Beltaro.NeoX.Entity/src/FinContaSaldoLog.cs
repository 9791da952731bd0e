/*
 * Logs, for an account, filial and date, credit and debit values in Contas and Saldo variants
 * alongside DiferencaCredito and DiferencaDebito, plus DataAlteracao and IdDocMov; it has no
 * navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_SALDO_LOG.
/// </summary>
public partial class FinContaSaldoLog
{
    public int IdContaSaldoLog { get; set; }

    public decimal? CreditoMovContas { get; set; }

    public decimal? CreditoMovSaldo { get; set; }

    public DateTime? DataAlteracao { get; set; }

    public DateTime? DataSaldo { get; set; }

    public decimal? DebitoMovContas { get; set; }

    public decimal? DebitoMovSaldo { get; set; }

    /// <summary>
    /// Stored as given; this class does not compute it from the Contas and Saldo values.
    /// </summary>
    public decimal? DiferencaCredito { get; set; }

    public decimal? DiferencaDebito { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int? IdDocMov { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }
}
