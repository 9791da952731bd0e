/*
 * Carries one FIN_PAGAR_PARCELA row as properties, holding mostly nullable totals in pairs with a
 * ...Padrao twin. It has an optional link to its FinPagarFatura and collections of mov, rateio and
 * valor rows. Each FinPagarParcelaValor refers both to this parcela and to one FinPagarParcelaMov.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_PARCELA.
/// </summary>
public partial class FinPagarParcela
{
    public FinPagarParcela()
    {
        // The three collections start empty so children can be added to a new parcela before
        // saving.
        FinPagarParcelaMovs = new HashSet<FinPagarParcelaMov>();
        FinPagarParcelaRateios = new HashSet<FinPagarParcelaRateio>();
        FinPagarParcelaValors = new HashSet<FinPagarParcelaValor>();
    }

    public int IdPagarParcela { get; set; }

    public decimal? CambioNegociado { get; set; }

    public string? CodigoBarra { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataDescontoVencimento { get; set; }

    public DateTime? DataInativacao { get; set; }

    public int? DiasProrrogados { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdOperacaoFinalidadePagar { get; set; }

    /// <summary>
    /// Nullable, like its navigation below, so a parcela can be saved with no FinPagarFatura at
    /// all.
    /// </summary>
    public int? IdPagarFatura { get; set; }

    /// <summary>
    /// Defaults to false; DataInativacao is a separate nullable column, and nothing here sets one
    /// when the other changes.
    /// </summary>
    public bool Inativo { get; set; }

    public bool IndicaProtesto { get; set; }

    public string? NumeroBancario { get; set; }

    /// <summary>
    /// Non-nullable string that holds null until assigned; by EF Core convention it maps as
    /// required. It is text, so "10" sorts before "9".
    /// </summary>
    public string Parcela { get; set; } = null!;

    public decimal? PorcDescontoVencimento { get; set; }

    /// <summary>
    /// Every total below is decimal?, and C# lifts arithmetic on null, so 10m + null gives null,
    /// not 10. Summing them needs null handled first, for example with ?? 0.
    /// </summary>
    public decimal? TotalAcrescimoEfetivado { get; set; }

    public decimal? TotalAcrescimoEfetivadoPadrao { get; set; }

    public decimal? TotalAcrescimoGerado { get; set; }

    public decimal? TotalAcrescimoGeradoPadrao { get; set; }

    public decimal? TotalDescontoEfetivado { get; set; }

    public decimal? TotalDescontoEfetivadoPadrao { get; set; }

    public decimal? TotalDescontoGerado { get; set; }

    public decimal? TotalDescontoGeradoPadrao { get; set; }

    public decimal? TotalJurosEfetivado { get; set; }

    public decimal? TotalJurosEfetivadoPadrao { get; set; }

    public decimal? TotalJurosGerado { get; set; }

    public decimal? TotalJurosGeradoPadrao { get; set; }

    public decimal? TotalMultaEfetivada { get; set; }

    public decimal? TotalMultaEfetivadaPadrao { get; set; }

    public decimal? TotalMultaGerada { get; set; }

    public decimal? TotalMultaGeradaPadrao { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    /// <summary>
    /// Nullable navigation, null both when no fatura is linked and when it was not loaded.
    /// </summary>
    public virtual FinPagarFatura? IdPagarFaturaNavigation { get; set; }

    public virtual ICollection<FinPagarParcelaMov> FinPagarParcelaMovs { get; set; }

    public virtual ICollection<FinPagarParcelaRateio> FinPagarParcelaRateios { get; set; }

    public virtual ICollection<FinPagarParcelaValor> FinPagarParcelaValors { get; set; }
}
