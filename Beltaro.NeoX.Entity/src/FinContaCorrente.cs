/*
 * Maps one FinContaCorrente row that links to a FinContum through IdContaFinanceira and sits under
 * a FinBanco and a FinBancoAgencium through two required keys. Both of those parents list it in
 * their FinContaCorrentes sets. It gathers nine child sets, among them FinCcAjuste,
 * FinPagarCheque, FinReceberCartao and FinContaCorrenteSaldoBloqueado rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_CORRENTE.
/// </summary>
public partial class FinContaCorrente
{
    /// <summary>
    /// All nine sets start as empty HashSets, so a new account can receive children without null
    /// checks.
    /// </summary>
    public FinContaCorrente()
    {
        FinCcAjustes = new HashSet<FinCcAjuste>();
        FinContaCorrenteTarifas = new HashSet<FinContaCorrenteTarifa>();
        FinPagarCheques = new HashSet<FinPagarCheque>();
        FinPagarDocs = new HashSet<FinPagarDoc>();
        FinReceberCartaos = new HashSet<FinReceberCartao>();
        FinReceberCartaoParcelas = new HashSet<FinReceberCartaoParcela>();
        FinReceberCheques = new HashSet<FinReceberCheque>();
        FinContaCorrenteLimites = new HashSet<FinContaCorrenteLimite>();
        FinContaCorrenteSaldoBloqueados = new HashSet<FinContaCorrenteSaldoBloqueado>();
    }

    /// <summary>
    /// IdContaFinanceira stands where the other classes put their own Id, and it is also the key
    /// for IdContaFinanceiraNavigation. Each row therefore carries the same number as the FinContum
    /// it points at.
    /// </summary>
    public int IdContaFinanceira { get; set; }

    /// <summary>
    /// SaldoInicialContaCorrente and DataSaldoInicialContaCorrente are both nullable and set
    /// separately, so a balance may be present without its date, or the reverse.
    /// </summary>
    public DateTime? DataSaldoInicialContaCorrente { get; set; }

    public string? DigitoContaCorrente { get; set; }

    /// <summary>
    /// FinBancoAgencium carries its own IdBanco, so a row reaches a bank both directly and through
    /// its agency. The two values are set independently.
    /// </summary>
    public int IdBanco { get; set; }

    public int IdBancoAgencia { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// NumeroContaCorrente is required and starts null through null!, while DigitoContaCorrente is
    /// a separate optional string.
    /// </summary>
    public string NumeroContaCorrente { get; set; } = null!;

    public decimal? SaldoInicialContaCorrente { get; set; }

    public virtual FinBanco IdBancoNavigation { get; set; } = null!;

    public virtual FinBancoAgencium IdBancoAgenciaNavigation { get; set; } = null!;

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual ICollection<FinCcAjuste> FinCcAjustes { get; set; }

    public virtual ICollection<FinContaCorrenteTarifa> FinContaCorrenteTarifas { get; set; }

    public virtual ICollection<FinPagarCheque> FinPagarCheques { get; set; }

    public virtual ICollection<FinPagarDoc> FinPagarDocs { get; set; }

    public virtual ICollection<FinReceberCartao> FinReceberCartaos { get; set; }

    public virtual ICollection<FinReceberCartaoParcela> FinReceberCartaoParcelas { get; set; }

    public virtual ICollection<FinReceberCheque> FinReceberCheques { get; set; }

    public virtual ICollection<FinContaCorrenteLimite> FinContaCorrenteLimites { get; set; }

    public virtual ICollection<FinContaCorrenteSaldoBloqueado> FinContaCorrenteSaldoBloqueados { get; set; }
}
