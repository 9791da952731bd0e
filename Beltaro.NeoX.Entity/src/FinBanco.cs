/*
 * Maps one FinBanco row and collects the rows that point at it. These are FinBancoAgencium and
 * FinBancoCep rows, FinContaCorrente rows, and FinBorderoReceberParcela rows, which reach it
 * through their IdBancoCobrador key rather than an IdBanco.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BANCO.
/// </summary>
public partial class FinBanco
{
    /// <summary>
    /// All four sets start empty, so a new instance can take children without null checks.
    /// </summary>
    public FinBanco()
    {
        FinBancoAgencia = new HashSet<FinBancoAgencium>();
        FinBancoCeps = new HashSet<FinBancoCep>();
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
        FinContaCorrentes = new HashSet<FinContaCorrente>();
    }

    public int IdBanco { get; set; }

    public string CodigoBanco { get; set; } = null!;

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Inativo is false on a new instance unless it is set, while CodigoBanco and NomeBanco are
    /// required strings that start null through null!.
    /// </summary>
    public bool Inativo { get; set; }

    public string NomeBanco { get; set; } = null!;

    public virtual ICollection<FinBancoAgencium> FinBancoAgencia { get; set; }

    public virtual ICollection<FinBancoCep> FinBancoCeps { get; set; }

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }

    public virtual ICollection<FinContaCorrente> FinContaCorrentes { get; set; }
}
