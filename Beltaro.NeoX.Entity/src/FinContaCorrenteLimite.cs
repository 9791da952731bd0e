/*
 * Stores one dated, nullable decimal value for a current account, linked by IdContaCorrente to a
 * required FinContaCorrente reference; being partial, other declarations can add members.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_CORRENTE_LIMITE.
/// </summary>
public partial class FinContaCorrenteLimite
{
    public int IdContaCorrenteLimite { get; set; }

    public DateTime? DataLimiteContaCorrente { get; set; }

    public int IdContaCorrente { get; set; }

    public int IdBeltaro { get; set; }

    public bool Inativo { get; set; }

    public decimal? LimiteContaCorrente { get; set; }

    /// <summary>
    /// null! only silences nullable warnings; a new instance holds null here until the reference is
    /// set or loaded.
    /// </summary>
    public virtual FinContaCorrente IdContaCorrenteNavigation { get; set; } = null!;
}
