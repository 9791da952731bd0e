/*
 * Stores a dated, nullable SaldoBloqueado amount for a current account, with the same
 * IdContaCorrente key and required navigation shape as FinContaCorrenteLimite.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_CORRENTE_SALDO_BLOQUEADO.
/// </summary>
public partial class FinContaCorrenteSaldoBloqueado
{
    public int IdContaCorrenteSaldoBloqueado { get; set; }

    public DateTime? DataSaldoBloqueado { get; set; }

    public int IdContaCorrente { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Nullable, so a row can exist with no amount; nothing here turns a missing value into zero.
    /// </summary>
    public decimal? SaldoBloqueado { get; set; }

    public virtual FinContaCorrente IdContaCorrenteNavigation { get; set; } = null!;
}
