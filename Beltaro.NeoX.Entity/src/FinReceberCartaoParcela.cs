/*
 * Holds one installment of a card receivable, keyed by IdFinReceberCartaoParcela and tied to its
 * FinReceberCartao through IdReceberCartao. It carries fee figures, scheduling and due dates, a
 * conciliation flag with its date, and amounts that each have a Padrao twin. Child apportionment
 * lines, typed values and FinCcFinanceiro entries hang off it as collections, while
 * FinReceberCartaoMov is a single optional reference.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CARTAO_PARCELA.
/// </summary>
public partial class FinReceberCartaoParcela
{
    public FinReceberCartaoParcela()
    {
        // All three collections start as empty sets, so a new installment can take children before
        // it is saved.
        FinCcFinanceiros = new HashSet<FinCcFinanceiro>();
        FinReceberCartaoParcelaRateios = new HashSet<FinReceberCartaoParcelaRateio>();
        FinReceberCartaoValors = new HashSet<FinReceberCartaoValor>();
    }

    public int IdFinReceberCartaoParcela { get; set; }

    public decimal? CambioNegociado { get; set; }

    public DateTime? DataAgendamento { get; set; }

    public DateTime? DataConciliado { get; set; }

    public string? GuiaEnvio { get; set; }

    public int? IdContaCorrenteReceber { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCartao { get; set; }

    public bool IndicaConciliado { get; set; }

    public byte LxCcStatusFinanceiro { get; set; }

    /// <summary>
    /// Parcela is declared non-nullable with null!, so it reads as null until assigned, despite its
    /// type.
    /// </summary>
    public string Parcela { get; set; } = null!;

    public decimal? PorcTaxaAdm { get; set; }

    public decimal? TaxaAdministracao { get; set; }

    public decimal? TaxaAdministracaoPadrao { get; set; }

    public decimal? TaxaAdministracaoPercentual { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    public DateTime? Vencimento { get; set; }

    public DateTime? VencimentoReal { get; set; }

    /// <summary>
    /// This navigation is nullable, matching the optional IdContaCorrenteReceber key.
    /// </summary>
    public virtual FinContaCorrente? IdContaCorrenteReceberNavigation { get; set; }

    public virtual FinReceberCartao IdReceberCartaoNavigation { get; set; } = null!;

    /// <summary>
    /// This is a single reference, not a collection, even though FinReceberCartaoMov carries its
    /// own installment key.
    /// </summary>
    public virtual FinReceberCartaoMov? FinReceberCartaoMov { get; set; }

    public virtual ICollection<FinCcFinanceiro> FinCcFinanceiros { get; set; }

    public virtual ICollection<FinReceberCartaoParcelaRateio> FinReceberCartaoParcelaRateios { get; set; }

    public virtual ICollection<FinReceberCartaoValor> FinReceberCartaoValors { get; set; }
}
