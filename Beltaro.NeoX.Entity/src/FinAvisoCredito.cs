/*
 * Maps LX_FIN.FIN_AVISO_CREDITO, a header row identified by IdAvisoCredito and the required
 * NrAvisoCredito. Amounts come in pairs of a value and a Padrao variant, beside CambioEmissao and
 * an optional CambioNegociado. Many ids are nullable ints with no navigation here. Four
 * collections, started empty by the constructor, hold the FinAvisoCreditoHistorico,
 * FinAvisoCreditoMov, FinAvisoCreditoRateio and FinAvisoCreditoValor rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_CREDITO.
/// </summary>
public partial class FinAvisoCredito
{
    public FinAvisoCredito()
    {
        FinAvisoCreditoHistoricos = new HashSet<FinAvisoCreditoHistorico>();
        FinAvisoCreditoMovs = new HashSet<FinAvisoCreditoMov>();
        FinAvisoCreditoRateios = new HashSet<FinAvisoCreditoRateio>();
        FinAvisoCreditoValors = new HashSet<FinAvisoCreditoValor>();
    }

    public int IdAvisoCredito { get; set; }

    /// <summary>
    /// A non-nullable decimal, so a new instance starts at 0 here, while CambioNegociado stays null
    /// until set.
    /// </summary>
    public decimal CambioEmissao { get; set; }

    public decimal? CambioNegociado { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescAvisoCredito { get; set; }

    public string? DescricaoOperacao { get; set; }

    public DateTime? Emissao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    /// <summary>
    /// IdContaDespesa and IdContaFinanceira both point at FinContum. That is why there are two
    /// separate navigations, IdContaDespesaNavigation and IdContaFinanceiraNavigation, instead of
    /// one named after the type.
    /// </summary>
    public int? IdContaDespesa { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelamento { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdOperacaoFinalidadePagar { get; set; }

    public int? IdPfj { get; set; }

    public int? IdPfjSacado { get; set; }

    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    public bool IndicaSacado { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    /// <summary>
    /// The only non-nullable Lx code on this row, so it is 0 until set, unlike the nullable
    /// LxIdTipoPgto.
    /// </summary>
    public byte LxTipoIntegracao { get; set; }

    public string NrAvisoCredito { get; set; } = null!;

    public string? NumeroAtendimento { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// Each amount has a Padrao twin. This class computes none of them from the others or from the
    /// Cambio fields, so callers set each one themselves.
    /// </summary>
    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    public virtual FinContum? IdContaDespesaNavigation { get; set; }

    public virtual FinContum? IdContaFinanceiraNavigation { get; set; }

    public virtual ICollection<FinAvisoCreditoHistorico> FinAvisoCreditoHistoricos { get; set; }

    public virtual ICollection<FinAvisoCreditoMov> FinAvisoCreditoMovs { get; set; }

    public virtual ICollection<FinAvisoCreditoRateio> FinAvisoCreditoRateios { get; set; }

    /// <summary>
    /// FinAvisoCreditoValor also has a collection on FinAvisoCreditoMov, so that type refers to
    /// both a header and a movement.
    /// </summary>
    public virtual ICollection<FinAvisoCreditoValor> FinAvisoCreditoValors { get; set; }
}
