/*
 * Holds one movement on a financial account: amounts, dates, payee bank data, origin document keys
 * and reconciliation flags. It references two FinContum rows, the required one through
 * IdContaFinanceira and an optional one through IdContaDespesaReceita, matching the two
 * FinContaMov collections declared on FinContum. Its FinCcAjustes collection is created empty in
 * the constructor. None of its properties computes or checks another, so consistency between
 * fields is up to whoever sets them.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_MOV.
/// </summary>
public partial class FinContaMov
{
    /// <summary>
    /// Starting with an empty HashSet lets callers add FinCcAjuste items straight away, without a
    /// null check.
    /// </summary>
    public FinContaMov()
    {
        FinCcAjustes = new HashSet<FinCcAjuste>();
    }

    public int IdContaMov { get; set; }

    public string? AgenciaFavorecido { get; set; }

    public string? BancoFavorecido { get; set; }

    public decimal? CambioMov { get; set; }

    public string? CnpjCpfFavorecido { get; set; }

    public string? ContaFavorecido { get; set; }

    /// <summary>
    /// CreditoMov and CreditoMovPadrao are stored side by side with CambioMov; nothing here derives
    /// one from another.
    /// </summary>
    public decimal? CreditoMov { get; set; }

    public decimal? CreditoMovPadrao { get; set; }

    public DateTime? DataConciliado { get; set; }

    public DateTime? DataConferido { get; set; }

    public DateTime? DataMov { get; set; }

    public DateTime? DataReferencia { get; set; }

    public decimal? DebitoMov { get; set; }

    public decimal? DebitoMovPadrao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    public string? Fatura { get; set; }

    public string? Historico { get; set; }

    public int? IdCentroResultado { get; set; }

    public int? IdContaDespesaReceita { get; set; }

    public int? IdContaExtrato { get; set; }

    public int IdContaFinanceira { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocumentoOrigem { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdOperacao { get; set; }

    public int? IdOperacaoFinalidadeOrigem { get; set; }

    public int? IdPfj { get; set; }

    public int? IdTipoValor { get; set; }

    /// <summary>
    /// Set independently of DataConciliado: setting it to true does not fill the date, and a new
    /// instance starts with false and null.
    /// </summary>
    public bool IndicaConciliado { get; set; }

    public bool IndicaConferido { get; set; }

    public bool IndicaMovCaixaLoja { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    /// <summary>
    /// Non-nullable byte, unlike LxIdTipoPgto and LxTipoReceitaDespesa, so an unset row stores 0.
    /// </summary>
    public byte LxTipoIntegracao { get; set; }

    public byte? LxTipoReceitaDespesa { get; set; }

    public string? NomeFavorecido { get; set; }

    public string? NumeroAtendimento { get; set; }

    public string? OperacaoCaixaCorrente { get; set; }

    public string? Serie { get; set; }

    public virtual FinContum? IdContaDespesaReceitaNavigation { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual ICollection<FinCcAjuste> FinCcAjustes { get; set; }
}
