/*
 * Holds one received cheque: bank, branch and account strings, NrCheque and an optional Cmc7, plus
 * issue, due, scheduling and conciliation dates. Its amounts each come with a Padrao twin, and
 * IndicaCancelado, IndicaConciliado, IndicaAgendaPagamento and IndicaSacado are flags. It links to
 * an optional deposit account, revenue account and alinea record. It owns four child collections:
 * history notes, movements, apportionment lines and typed values. Each value row points both to
 * the cheque and to one of its movements.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CHEQUE.
/// </summary>
public partial class FinReceberCheque
{
    public FinReceberCheque()
    {
        // Each child collection starts empty, so a new cheque can gather history, movements,
        // apportionments and values before it is saved.
        FinReceberChequeHistoricos = new HashSet<FinReceberChequeHistorico>();
        FinReceberChequeMovs = new HashSet<FinReceberChequeMov>();
        FinReceberChequeRateios = new HashSet<FinReceberChequeRateio>();
        FinReceberChequeValors = new HashSet<FinReceberChequeValor>();
    }

    public int IdReceberCheque { get; set; }

    /// <summary>
    /// CambioEmissao is non-nullable, so it is 0 on a new instance unless set, unlike the nullable
    /// CambioNegociado.
    /// </summary>
    public decimal CambioEmissao { get; set; }

    public decimal? CambioNegociado { get; set; }

    /// <summary>
    /// ChequeAgencia, ChequeBanco, ChequeContaCorrente and NrCheque use null!, so they read as null
    /// until assigned, despite their non-null type.
    /// </summary>
    public string ChequeAgencia { get; set; } = null!;

    public string ChequeBanco { get; set; } = null!;

    public string ChequeContaCorrente { get; set; } = null!;

    public string? Cmc7 { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataConciliado { get; set; }

    public DateTime? DataDigitacaoUsuario { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescricaoOperacao { get; set; }

    public DateTime? Emissao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    public int? IdContaCorrenteDeposito { get; set; }

    public int? IdContaReceita { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelado { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdFinAlineaCheque { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdPfj { get; set; }

    public int? IdPfjSacado { get; set; }

    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    public bool IndicaConciliado { get; set; }

    public bool IndicaSacado { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    public byte LxTipoIntegracao { get; set; }

    public string NrCheque { get; set; } = null!;

    /// <summary>
    /// NrDevolucoes is nullable, so no value recorded stays distinct from zero.
    /// </summary>
    public int? NrDevolucoes { get; set; }

    public string? NumeroAtendimento { get; set; }

    public string? NumeroBordero { get; set; }

    public string? Observacao { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    /// <summary>
    /// This navigation is nullable, matching the optional IdContaCorrenteDeposito. The revenue and
    /// alinea links below follow the same pattern.
    /// </summary>
    public virtual FinContaCorrente? IdContaCorrenteDepositoNavigation { get; set; }

    public virtual FinContum? IdContaReceitaNavigation { get; set; }

    public virtual FinAlineaCheque? IdFinAlineaChequeNavigation { get; set; }

    public virtual ICollection<FinReceberChequeHistorico> FinReceberChequeHistoricos { get; set; }

    public virtual ICollection<FinReceberChequeMov> FinReceberChequeMovs { get; set; }

    public virtual ICollection<FinReceberChequeRateio> FinReceberChequeRateios { get; set; }

    public virtual ICollection<FinReceberChequeValor> FinReceberChequeValors { get; set; }
}
