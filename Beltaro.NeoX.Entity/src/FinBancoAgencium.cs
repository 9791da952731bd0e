/*
 * Maps one FinBancoAgencium row under a required FinBanco. It lists the FinContaCorrente rows that
 * name it through their IdBancoAgencia key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BANCO_AGENCIA.
/// </summary>
public partial class FinBancoAgencium
{
    public FinBancoAgencium()
    {
        FinContaCorrentes = new HashSet<FinContaCorrente>();
    }

    public int IdBancoAgencia { get; set; }

    /// <summary>
    /// CodAgencia is required, while DigitoAgencia and NomeAgencia are separate optional strings.
    /// Inativo starts false on a new instance.
    /// </summary>
    public string CodAgencia { get; set; } = null!;

    public string? DigitoAgencia { get; set; }

    public int IdBanco { get; set; }

    public int IdBeltaro { get; set; }

    public bool Inativo { get; set; }

    public string? NomeAgencia { get; set; }

    public virtual FinBanco IdBancoNavigation { get; set; } = null!;

    public virtual ICollection<FinContaCorrente> FinContaCorrentes { get; set; }
}
