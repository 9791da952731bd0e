/*
 * Holds one receivable installment, keyed by IdReceberParcela. It is optionally tied to a
 * FinReceberFatura through the nullable IdReceberFatura, so an installment can exist without a
 * header. The Acrescimo, Desconto, Juros and Multa totals each come in Gerado and Efetivado forms,
 * and every amount has a Padrao twin. Movements, typed values, apportionment lines and bordero
 * links hang off it as collections.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_PARCELA.
/// </summary>
public partial class FinReceberParcela
{
    public FinReceberParcela()
    {
        // The four collections start as empty sets, so they are never null on a new installment.
        FinBorderoReceberParcelas = new HashSet<FinBorderoReceberParcela>();
        FinReceberParcelaMovs = new HashSet<FinReceberParcelaMov>();
        FinReceberParcelaRateios = new HashSet<FinReceberParcelaRateio>();
        FinReceberParcelaValors = new HashSet<FinReceberParcelaValor>();
    }

    public int IdReceberParcela { get; set; }

    public decimal? CambioNegociado { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataDescontoVencimento { get; set; }

    public DateTime? DataInativacao { get; set; }

    /// <summary>
    /// DiasProrrogados is nullable, so null means nothing was recorded, which is distinct from 0
    /// days.
    /// </summary>
    public int? DiasProrrogados { get; set; }

    public int? IdContaCaixaCorrente { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdOperacaoFinalidadeReceber { get; set; }

    public int? IdReceberFatura { get; set; }

    /// <summary>
    /// The Inativo flag is non-nullable, while DataInativacao may stay null.
    /// </summary>
    public bool Inativo { get; set; }

    public bool IndicaProtesto { get; set; }

    public string? NossoNumero { get; set; }

    public string? NumeroBancario { get; set; }

    public string Parcela { get; set; } = null!;

    public decimal? PorcDescontoVencimento { get; set; }

    public string? SeuNumero { get; set; }

    /// <summary>
    /// These Total fields are stored values, not computed from FinReceberParcelaMovs here. They
    /// change only when code assigns them.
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

    /// <summary>
    /// ValorEmAberto is stored, not derived in this class, so it must be updated by whoever records
    /// a movement.
    /// </summary>
    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    public virtual FinContum? IdContaCaixaCorrenteNavigation { get; set; }

    /// <summary>
    /// This navigation is nullable, matching the optional IdReceberFatura.
    /// </summary>
    public virtual FinReceberFatura? IdReceberFaturaNavigation { get; set; }

    public virtual ICollection<FinBorderoReceberParcela> FinBorderoReceberParcelas { get; set; }

    public virtual ICollection<FinReceberParcelaMov> FinReceberParcelaMovs { get; set; }

    public virtual ICollection<FinReceberParcelaRateio> FinReceberParcelaRateios { get; set; }

    public virtual ICollection<FinReceberParcelaValor> FinReceberParcelaValors { get; set; }
}
