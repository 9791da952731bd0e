/*
 * Carries one FIN_PAGAR_CHEQUE row as properties, with navigations to FinContaCorrente, FinContum
 * and FinAlineaCheque. It also has four child collections of historico, mov, rateio and valor
 * rows. Each FinPagarChequeValor refers both to this cheque and to one FinPagarChequeMov, so the
 * same valor row can appear in this entity's collection and in that movement's collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_CHEQUE.
/// </summary>
public partial class FinPagarCheque
{
    public FinPagarCheque()
    {
        // All four collections start empty so children can be added to a new cheque before saving;
        // a HashSet ignores a second Add of the same instance.
        FinPagarChequeHistoricos = new HashSet<FinPagarChequeHistorico>();
        FinPagarChequeMovs = new HashSet<FinPagarChequeMov>();
        FinPagarChequeRateios = new HashSet<FinPagarChequeRateio>();
        FinPagarChequeValors = new HashSet<FinPagarChequeValor>();
    }

    public int IdPagarCheque { get; set; }

    /// <summary>
    /// Non-nullable, so it is saved as 0 when never assigned, while CambioNegociado below can stay
    /// NULL.
    /// </summary>
    public decimal CambioEmissao { get; set; }

    public decimal? CambioNegociado { get; set; }

    public string? Cmc7 { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataDigitacaoUsuario { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescricaoOperacao { get; set; }

    public DateTime? Emissao { get; set; }

    public string? Favorecido { get; set; }

    public string? FavorecidoAgencia { get; set; }

    public string? FavorecidoBanco { get; set; }

    public string? FavorecidoCnpjCpf { get; set; }

    public string? FavorecidoContaCorrente { get; set; }

    /// <summary>
    /// Unlike most ids here this is a plain int, so a new instance holds 0 and it must be given a
    /// real value before saving; its navigation below is declared required.
    /// </summary>
    public int IdContaCorrente { get; set; }

    public int? IdContaDespesa { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelamento { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdFinAlineaCheque { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdPfj { get; set; }

    public int? IdPfjFavorecido { get; set; }

    /// <summary>
    /// Both bool flags default to false on a new instance.
    /// </summary>
    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    public byte LxTipoIntegracao { get; set; }

    /// <summary>
    /// Non-nullable string that holds null until assigned; by EF Core convention it maps as
    /// required.
    /// </summary>
    public string NrCheque { get; set; } = null!;

    public int? NrDevolucoes { get; set; }

    public string? Observacao { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    /// <summary>
    /// Non-nullable navigation that still reads null until EF Core loads the FinContaCorrente, for
    /// example with Include.
    /// </summary>
    public virtual FinContaCorrente IdContaCorrenteNavigation { get; set; } = null!;

    public virtual FinContum? IdContaDespesaNavigation { get; set; }

    public virtual FinAlineaCheque? IdFinAlineaChequeNavigation { get; set; }

    public virtual ICollection<FinPagarChequeHistorico> FinPagarChequeHistoricos { get; set; }

    public virtual ICollection<FinPagarChequeMov> FinPagarChequeMovs { get; set; }

    public virtual ICollection<FinPagarChequeRateio> FinPagarChequeRateios { get; set; }

    public virtual ICollection<FinPagarChequeValor> FinPagarChequeValors { get; set; }
}
