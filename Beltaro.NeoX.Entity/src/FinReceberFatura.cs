/*
 * Holds one Fatura receivable header keyed by IdReceberFatura. It carries emission data, the
 * Documento, Serie and Fatura strings, QtdeParcelas, TaxaJuros and TaxaMulta. It links to cash,
 * revenue and credit contract records. Its installments are FinReceberParcela rows, which sit
 * beside history notes and apportionment lines. Cancellation is kept as the IndicaCancelado flag
 * next to a separate IdDocMovResumoCancelamento key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_FATURA.
/// </summary>
public partial class FinReceberFatura
{
    public FinReceberFatura()
    {
        // The history, apportionment and installment collections start empty, so a new header can
        // take children before it is saved.
        FinReceberFaturaHistoricos = new HashSet<FinReceberFaturaHistorico>();
        FinReceberFaturaRateios = new HashSet<FinReceberFaturaRateio>();
        FinReceberParcelas = new HashSet<FinReceberParcela>();
    }

    public int IdReceberFatura { get; set; }

    /// <summary>
    /// CambioEmissao is non-nullable, so it is 0 unless assigned.
    /// </summary>
    public decimal CambioEmissao { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescricaoOperacao { get; set; }

    public string? Documento { get; set; }

    public DateTime? Emissao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    public string? Fatura { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int? IdContaReceita { get; set; }

    public int? IdContratoCredito { get; set; }

    public int? IdContratoCreditoMov { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelamento { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdOperacaoFinalidadeReceber { get; set; }

    public int? IdPfj { get; set; }

    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    public byte LxTipoDoc { get; set; }

    public byte LxTipoIntegracao { get; set; }

    public string? NumeroAtendimento { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// QtdeParcelas is a plain stored int; nothing here ties it to how many FinReceberParcelas are
    /// loaded.
    /// </summary>
    public int QtdeParcelas { get; set; }

    public string? Serie { get; set; }

    public decimal? TaxaJuros { get; set; }

    public decimal? TaxaMulta { get; set; }

    /// <summary>
    /// IdContaCaixaCorrente resolves to FinContum, the account type. The card and cheque deposit
    /// links resolve to FinContaCorrente instead.
    /// </summary>
    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    public virtual FinContum? IdContaReceitaNavigation { get; set; }

    public virtual FinContratoCredito? IdContratoCreditoNavigation { get; set; }

    public virtual FinContratoCreditoMov? IdContratoCreditoMovNavigation { get; set; }

    public virtual ICollection<FinReceberFaturaHistorico> FinReceberFaturaHistoricos { get; set; }

    public virtual ICollection<FinReceberFaturaRateio> FinReceberFaturaRateios { get; set; }

    public virtual ICollection<FinReceberParcela> FinReceberParcelas { get; set; }
}
