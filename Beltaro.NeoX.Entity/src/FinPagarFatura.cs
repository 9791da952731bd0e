/*
 * Carries one FIN_PAGAR_FATURA row as properties, with optional navigations to two FinContum rows.
 * It also has collections of historico, nota-fiscal and rateio rows and of the FinPagarParcela
 * rows under it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_FATURA.
/// </summary>
public partial class FinPagarFatura
{
    public FinPagarFatura()
    {
        // All four collections start empty so children can be added to a new fatura before saving.
        FinPagarFaturaHistoricos = new HashSet<FinPagarFaturaHistorico>();
        FinPagarFaturaNfs = new HashSet<FinPagarFaturaNf>();
        FinPagarFaturaRateios = new HashSet<FinPagarFaturaRateio>();
        FinPagarParcelas = new HashSet<FinPagarParcela>();
    }

    public int IdPagarFatura { get; set; }

    public decimal CambioEmissao { get; set; }

    /// <summary>
    /// Non-nullable DateTime, so if never assigned it keeps DateTime.MinValue and that value is
    /// what gets saved.
    /// </summary>
    public DateTime DataMovimento { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescricaoOperacao { get; set; }

    public string? Documento { get; set; }

    public DateTime? Emissao { get; set; }

    public string? Fatura { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int? IdContaDespesa { get; set; }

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

    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    /// <summary>
    /// These three bytes start at 0 on a new instance and are saved as 0 unless assigned.
    /// </summary>
    public byte LxPgto { get; set; }

    public byte LxTipoDoc { get; set; }

    public byte LxTipoIntegracao { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// Stored apart from the FinPagarParcelas collection, and nothing in this class keeps the
    /// number and the collection's Count in step.
    /// </summary>
    public int QtdeParcelas { get; set; }

    public string? Serie { get; set; }

    public decimal? TaxaJuros { get; set; }

    public decimal? TaxaMulta { get; set; }

    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    public virtual FinContum? IdContaDespesaNavigation { get; set; }

    public virtual ICollection<FinPagarFaturaHistorico> FinPagarFaturaHistoricos { get; set; }

    public virtual ICollection<FinPagarFaturaNf> FinPagarFaturaNfs { get; set; }

    public virtual ICollection<FinPagarFaturaRateio> FinPagarFaturaRateios { get; set; }

    public virtual ICollection<FinPagarParcela> FinPagarParcelas { get; set; }
}
