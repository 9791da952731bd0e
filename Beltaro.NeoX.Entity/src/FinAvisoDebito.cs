/*
 * Maps one FinAvisoDebito header row that parents four child sets: FinAvisoDebitoHistorico,
 * FinAvisoDebitoMov, FinAvisoDebitoRateio and FinAvisoDebitoValor. Each child class holds a
 * required IdAvisoDebito with an IdAvisoDebitoNavigation pointing back here. FinAvisoDebitoValor
 * rows also point at a FinAvisoDebitoMov, so a value row sits both under this header and under a
 * movement. The header may also link to two FinContum rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_DEBITO.
/// </summary>
public partial class FinAvisoDebito
{
    /// <summary>
    /// Every collection starts as an empty HashSet, so children can be added to a new instance
    /// without null checks. A set ignores an item equal to one it already holds, by the item type's
    /// equality.
    /// </summary>
    public FinAvisoDebito()
    {
        FinAvisoDebitoHistoricos = new HashSet<FinAvisoDebitoHistorico>();
        FinAvisoDebitoMovs = new HashSet<FinAvisoDebitoMov>();
        FinAvisoDebitoRateios = new HashSet<FinAvisoDebitoRateio>();
        FinAvisoDebitoValors = new HashSet<FinAvisoDebitoValor>();
    }

    public int IdAvisoDebito { get; set; }

    public decimal CambioEmissao { get; set; }

    public decimal? CambioNegociado { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescAvisoDebito { get; set; }

    public string? DescricaoOperacao { get; set; }

    public DateTime? Emissao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int? IdContaReceita { get; set; }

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

    public int? IdPfjSacado { get; set; }

    /// <summary>
    /// These non-nullable flags start false on a new instance, and LxTipoIntegracao below starts 0.
    /// </summary>
    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    public bool IndicaSacado { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    public byte LxTipoIntegracao { get; set; }

    /// <summary>
    /// NrAvisoDebito is typed as required, but the null! initializer leaves it null on a new
    /// instance until it is set.
    /// </summary>
    public string NrAvisoDebito { get; set; } = null!;

    public string? NumeroAtendimento { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// The totals, ValorEmAberto and the ValorOriginal fields are separate nullable values. Nothing
    /// in this class computes one from another or from the child rows.
    /// </summary>
    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    /// <summary>
    /// These are two separate optional links to FinContum, each with its own int? key. A row may
    /// name different accounts, the same account, or neither.
    /// </summary>
    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    public virtual FinContum? IdContaReceitaNavigation { get; set; }

    public virtual ICollection<FinAvisoDebitoHistorico> FinAvisoDebitoHistoricos { get; set; }

    public virtual ICollection<FinAvisoDebitoMov> FinAvisoDebitoMovs { get; set; }

    public virtual ICollection<FinAvisoDebitoRateio> FinAvisoDebitoRateios { get; set; }

    public virtual ICollection<FinAvisoDebitoValor> FinAvisoDebitoValors { get; set; }
}
