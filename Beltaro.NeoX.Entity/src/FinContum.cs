/*
 * Holds a financial account that many rows here point to. Besides its own fields (code,
 * description, type key, initial balance and flags), it carries one optional FinContaCorrente
 * reference and 42 collection navigations, every one created as an empty HashSet in the
 * constructor. Where another type reaches FinContum under two different key names, this class has
 * two collections whose names carry those key names, so each key has its own set. No property here
 * computes or validates another.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA.
/// </summary>
public partial class FinContum
{
    /// <summary>
    /// Filling every collection here means code can add to or iterate any of them on a new instance
    /// without a null check; a newly added collection navigation needs its own line here, or it
    /// starts as null.
    /// </summary>
    public FinContum()
    {
        FinAdmCartaos = new HashSet<FinAdmCartao>();
        FinAvisoCreditoIdContaDespesaNavigations = new HashSet<FinAvisoCredito>();
        FinAvisoCreditoIdContaFinanceiraNavigations = new HashSet<FinAvisoCredito>();
        FinAvisoCreditoRateios = new HashSet<FinAvisoCreditoRateio>();
        FinAvisoDebitoIdContaCaixaCorrenteNavigations = new HashSet<FinAvisoDebito>();
        FinAvisoDebitoIdContaReceitaNavigations = new HashSet<FinAvisoDebito>();
        FinAvisoDebitoRateios = new HashSet<FinAvisoDebitoRateio>();
        FinBorderos = new HashSet<FinBordero>();
        FinCarteiraCobrancas = new HashSet<FinCarteiraCobranca>();
        FinCcAjustes = new HashSet<FinCcAjuste>();
        FinContaCorrenteTarifas = new HashSet<FinContaCorrenteTarifa>();
        FinContaFilials = new HashSet<FinContaFilial>();
        FinContaMovIdContaDespesaReceitaNavigations = new HashSet<FinContaMov>();
        FinContaMovIdContaFinanceiraNavigations = new HashSet<FinContaMov>();
        FinContaSaldos = new HashSet<FinContaSaldo>();
        FinDefinicaoContaCaixaCorrentes = new HashSet<FinDefinicaoContaCaixaCorrente>();
        FinDefinicaoContaReceitaDespesas = new HashSet<FinDefinicaoContaReceitaDespesa>();
        FinFluxoCaixaConta = new HashSet<FinFluxoCaixaContum>();
        FinImportacaoDocIdContaCaixaCorrenteNavigations = new HashSet<FinImportacaoDoc>();
        FinImportacaoDocIdContaReceitaDespesaNavigations = new HashSet<FinImportacaoDoc>();
        FinPagarCheques = new HashSet<FinPagarCheque>();
        FinPagarChequeRateios = new HashSet<FinPagarChequeRateio>();
        FinPagarDocIdContaDespesaTarifaNavigations = new HashSet<FinPagarDoc>();
        FinPagarDocIdContaFinanceiraNavigations = new HashSet<FinPagarDoc>();
        FinPagarDocRateios = new HashSet<FinPagarDocRateio>();
        FinPagarFaturaIdContaCaixaCorrenteNavigations = new HashSet<FinPagarFatura>();
        FinPagarFaturaIdContaDespesaNavigations = new HashSet<FinPagarFatura>();
        FinPagarFaturaRateios = new HashSet<FinPagarFaturaRateio>();
        FinPagarParcelas = new HashSet<FinPagarParcela>();
        FinPagarParcelaRateios = new HashSet<FinPagarParcelaRateio>();
        FinReceberCartaoIdContaDespesaTaxaAdministracaoNavigations = new HashSet<FinReceberCartao>();
        FinReceberCartaoIdContaReceitaNavigations = new HashSet<FinReceberCartao>();
        FinReceberCartaoParcelaRateios = new HashSet<FinReceberCartaoParcelaRateio>();
        FinReceberCartaoRateios = new HashSet<FinReceberCartaoRateio>();
        FinReceberCheques = new HashSet<FinReceberCheque>();
        FinReceberChequeRateios = new HashSet<FinReceberChequeRateio>();
        FinReceberFaturaIdContaCaixaCorrenteNavigations = new HashSet<FinReceberFatura>();
        FinReceberFaturaIdContaReceitaNavigations = new HashSet<FinReceberFatura>();
        FinReceberFaturaRateios = new HashSet<FinReceberFaturaRateio>();
        FinReceberParcelas = new HashSet<FinReceberParcela>();
        FinReceberParcelaRateios = new HashSet<FinReceberParcelaRateio>();
        FinConciliacaoCcs = new HashSet<FinConciliacaoCc>();
    }

    /// <summary>
    /// Other rows hold this value under different names, such as IdContaCaixaCorrente,
    /// IdContaReceitaDespesa or IdContaFinanceiraTarifa, alongside navigation properties typed
    /// FinContum.
    /// </summary>
    public int IdContaFinanceira { get; set; }

    public string ContaFinanceira { get; set; } = null!;

    /// <summary>
    /// SaldoInicialConta and its date are both nullable and set independently; nothing here
    /// requires one when the other is present.
    /// </summary>
    public DateTime? DataSaldoInicialConta { get; set; }

    public string DescContaFinanceira { get; set; } = null!;

    public int IdContaTipoFinanceira { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    /// <summary>
    /// Inativo, IndicaIntegracaoLoja and IndicaSaldoDashboard are non-nullable and default to false
    /// on a new instance.
    /// </summary>
    public bool Inativo { get; set; }

    public bool IndicaIntegracaoLoja { get; set; }

    public bool IndicaSaldoDashboard { get; set; }

    public decimal? SaldoInicialConta { get; set; }

    public virtual FinContaTipo IdContaTipoFinanceiraNavigation { get; set; } = null!;

    /// <summary>
    /// A single optional reference, not a collection, so one account object holds at most one
    /// FinContaCorrente; it stays null until set or loaded.
    /// </summary>
    public virtual FinContaCorrente? FinContaCorrente { get; set; }

    public virtual ICollection<FinAdmCartao> FinAdmCartaos { get; set; }

    /// <summary>
    /// This set and the next both hold FinAvisoCredito rows, one named for IdContaDespesa and one
    /// for IdContaFinanceira, keeping the two key roles apart.
    /// </summary>
    public virtual ICollection<FinAvisoCredito> FinAvisoCreditoIdContaDespesaNavigations { get; set; }

    public virtual ICollection<FinAvisoCredito> FinAvisoCreditoIdContaFinanceiraNavigations { get; set; }

    public virtual ICollection<FinAvisoCreditoRateio> FinAvisoCreditoRateios { get; set; }

    public virtual ICollection<FinAvisoDebito> FinAvisoDebitoIdContaCaixaCorrenteNavigations { get; set; }

    public virtual ICollection<FinAvisoDebito> FinAvisoDebitoIdContaReceitaNavigations { get; set; }

    public virtual ICollection<FinAvisoDebitoRateio> FinAvisoDebitoRateios { get; set; }

    public virtual ICollection<FinBordero> FinBorderos { get; set; }

    public virtual ICollection<FinCarteiraCobranca> FinCarteiraCobrancas { get; set; }

    /// <summary>
    /// FinContaMov also declares a FinCcAjustes collection of the same type.
    /// </summary>
    public virtual ICollection<FinCcAjuste> FinCcAjustes { get; set; }

    public virtual ICollection<FinContaCorrenteTarifa> FinContaCorrenteTarifas { get; set; }

    /// <summary>
    /// FinContaFilial's navigation to FinContum is optional, backed by a nullable
    /// IdContaFinanceira.
    /// </summary>
    public virtual ICollection<FinContaFilial> FinContaFilials { get; set; }

    /// <summary>
    /// FinContaMov.IdContaDespesaReceitaNavigation is optional, while
    /// FinContaMov.IdContaFinanceiraNavigation for the next set is required; a movement with both
    /// keys set relates to two accounts, or twice to one account when the keys are equal.
    /// </summary>
    public virtual ICollection<FinContaMov> FinContaMovIdContaDespesaReceitaNavigations { get; set; }

    public virtual ICollection<FinContaMov> FinContaMovIdContaFinanceiraNavigations { get; set; }

    /// <summary>
    /// FinContaSaldo rows carry a required reference back to FinContum and hold totals per filial
    /// and date.
    /// </summary>
    public virtual ICollection<FinContaSaldo> FinContaSaldos { get; set; }

    /// <summary>
    /// The definition rows reach this account as IdContaCaixaCorrenteNavigation in
    /// FinDefinicaoContaCaixaCorrente and IdContaReceitaDespesaNavigation in
    /// FinDefinicaoContaReceitaDespesa.
    /// </summary>
    public virtual ICollection<FinDefinicaoContaCaixaCorrente> FinDefinicaoContaCaixaCorrentes { get; set; }

    public virtual ICollection<FinDefinicaoContaReceitaDespesa> FinDefinicaoContaReceitaDespesas { get; set; }

    /// <summary>
    /// FinFluxoCaixaContum rows link this account to a FinFluxoCaixa;
    /// FinFluxoCaixa.FinFluxoCaixaConta collects the same kind of link rows.
    /// </summary>
    public virtual ICollection<FinFluxoCaixaContum> FinFluxoCaixaConta { get; set; }

    /// <summary>
    /// FinImportacao also collects FinImportacaoDoc rows; these two sets here are named for
    /// IdContaCaixaCorrente and IdContaReceitaDespesa.
    /// </summary>
    public virtual ICollection<FinImportacaoDoc> FinImportacaoDocIdContaCaixaCorrenteNavigations { get; set; }

    public virtual ICollection<FinImportacaoDoc> FinImportacaoDocIdContaReceitaDespesaNavigations { get; set; }

    public virtual ICollection<FinPagarCheque> FinPagarCheques { get; set; }

    public virtual ICollection<FinPagarChequeRateio> FinPagarChequeRateios { get; set; }

    public virtual ICollection<FinPagarDoc> FinPagarDocIdContaDespesaTarifaNavigations { get; set; }

    public virtual ICollection<FinPagarDoc> FinPagarDocIdContaFinanceiraNavigations { get; set; }

    public virtual ICollection<FinPagarDocRateio> FinPagarDocRateios { get; set; }

    public virtual ICollection<FinPagarFatura> FinPagarFaturaIdContaCaixaCorrenteNavigations { get; set; }

    public virtual ICollection<FinPagarFatura> FinPagarFaturaIdContaDespesaNavigations { get; set; }

    public virtual ICollection<FinPagarFaturaRateio> FinPagarFaturaRateios { get; set; }

    public virtual ICollection<FinPagarParcela> FinPagarParcelas { get; set; }

    public virtual ICollection<FinPagarParcelaRateio> FinPagarParcelaRateios { get; set; }

    /// <summary>
    /// Two FinReceberCartao sets, named for IdContaDespesaTaxaAdministracao and IdContaReceita,
    /// keep those rows apart by which account key they use.
    /// </summary>
    public virtual ICollection<FinReceberCartao> FinReceberCartaoIdContaDespesaTaxaAdministracaoNavigations { get; set; }

    public virtual ICollection<FinReceberCartao> FinReceberCartaoIdContaReceitaNavigations { get; set; }

    public virtual ICollection<FinReceberCartaoParcelaRateio> FinReceberCartaoParcelaRateios { get; set; }

    public virtual ICollection<FinReceberCartaoRateio> FinReceberCartaoRateios { get; set; }

    public virtual ICollection<FinReceberCheque> FinReceberCheques { get; set; }

    public virtual ICollection<FinReceberChequeRateio> FinReceberChequeRateios { get; set; }

    public virtual ICollection<FinReceberFatura> FinReceberFaturaIdContaCaixaCorrenteNavigations { get; set; }

    public virtual ICollection<FinReceberFatura> FinReceberFaturaIdContaReceitaNavigations { get; set; }

    public virtual ICollection<FinReceberFaturaRateio> FinReceberFaturaRateios { get; set; }

    public virtual ICollection<FinReceberParcela> FinReceberParcelas { get; set; }

    public virtual ICollection<FinReceberParcelaRateio> FinReceberParcelaRateios { get; set; }

    public virtual ICollection<FinConciliacaoCc> FinConciliacaoCcs { get; set; }
}
