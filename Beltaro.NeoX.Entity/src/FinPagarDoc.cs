/*
 * Carries one FIN_PAGAR_DOC row as properties, with navigations to one FinContaCorrente and two
 * FinContum rows. It also has four child collections of historico, mov, rateio and valor rows.
 * Each FinPagarDocValor refers both to this document and to one FinPagarDocMov, so the same valor
 * row can sit in both collections.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_DOC.
/// </summary>
public partial class FinPagarDoc
{
    public FinPagarDoc()
    {
        // All four collections start empty so children can be added to a new document before
        // saving.
        FinPagarDocHistoricos = new HashSet<FinPagarDocHistorico>();
        FinPagarDocMovs = new HashSet<FinPagarDocMov>();
        FinPagarDocRateios = new HashSet<FinPagarDocRateio>();
        FinPagarDocValors = new HashSet<FinPagarDocValor>();
    }

    public int IdPagarDoc { get; set; }

    /// <summary>
    /// Non-nullable, so it is saved as 0 when never assigned; CambioNegociado can stay NULL.
    /// </summary>
    public decimal CambioEmissao { get; set; }

    public decimal? CambioNegociado { get; set; }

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
    /// Plain int with a required navigation below, so a new instance holds 0 here and must get a
    /// real id before saving.
    /// </summary>
    public int IdContaCorrente { get; set; }

    public int? IdContaDespesaTarifa { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelamento { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    public int? IdPfj { get; set; }

    public int? IdPfjFavorecido { get; set; }

    /// <summary>
    /// Defaults to false on a new instance; LxTipoIntegracao below likewise starts at 0, while
    /// LxTipoPagarDoc starts as null.
    /// </summary>
    public bool IndicaCancelado { get; set; }

    public byte LxTipoIntegracao { get; set; }

    public byte? LxTipoPagarDoc { get; set; }

    public int? NrDevolucoes { get; set; }

    /// <summary>
    /// Non-nullable string that holds null until assigned; by EF Core convention it maps as
    /// required.
    /// </summary>
    public string NrDocumento { get; set; } = null!;

    public string? Observacao { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorDespesaTarifa { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    /// <summary>
    /// Non-nullable navigation that still reads null until EF Core loads the FinContaCorrente.
    /// </summary>
    public virtual FinContaCorrente IdContaCorrenteNavigation { get; set; } = null!;

    /// <summary>
    /// Both this and the next navigation target FinContum, so two different account rows can hang
    /// off one document, each tied to its own id property.
    /// </summary>
    public virtual FinContum? IdContaDespesaTarifaNavigation { get; set; }

    public virtual FinContum? IdContaFinanceiraNavigation { get; set; }

    public virtual ICollection<FinPagarDocHistorico> FinPagarDocHistoricos { get; set; }

    public virtual ICollection<FinPagarDocMov> FinPagarDocMovs { get; set; }

    public virtual ICollection<FinPagarDocRateio> FinPagarDocRateios { get; set; }

    public virtual ICollection<FinPagarDocValor> FinPagarDocValors { get; set; }
}
