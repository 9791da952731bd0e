/*
 * Plain data holder for one sale ticket: who sold it, quantities, gross, exchanged, cancelled and
 * paid amounts, and fidelity and intermediary data. It also links to the ticket's payment, return
 * reason, products, exchanges and salespeople. It has no logic; the key fields cannot be null but
 * most other fields can, so readers must handle missing values.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Sale ticket of a store; CodigoFilial, Ticket and DataVenda identify it. Its payment is the LojaVendaPgto of CodigoFilialPgto, TerminalPgto and LancamentoCaixa.
/// </summary>
public partial class LojaVendum
{
    public string CodigoFilial { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public string? Terminal { get; set; }

    public string? LancamentoCaixa { get; set; }

    /// <summary>
    /// Together with LancamentoCaixa these locate LojaVendaPgto. They are kept apart from
    /// CodigoFilial and Terminal, so the payment can sit on a different branch or terminal than the
    /// sale.
    /// </summary>
    public string? CodigoFilialPgto { get; set; }

    public string? TerminalPgto { get; set; }

    public string? CodigoCliente { get; set; }

    public string? Vendedor { get; set; }

    public string? OperacaoVenda { get; set; }

    public string? CodigoTabPreco { get; set; }

    public string? CodigoDesconto { get; set; }

    public decimal? Comissao { get; set; }

    public decimal? Desconto { get; set; }

    public int? QtdeItem { get; set; }

    public int? QtdeTotal { get; set; }

    public int? QtdeTrocaTotal { get; set; }

    public int? TotalQtdeCancelada { get; set; }

    public decimal? ValorVendaBruta { get; set; }

    public decimal? ValorTroca { get; set; }

    public decimal? ValorCancelado { get; set; }

    public decimal? ValorTiket { get; set; }

    public decimal? ValorPago { get; set; }

    public decimal? ValorIpi { get; set; }

    public decimal? ValorFrete { get; set; }

    public decimal? Fator { get; set; }

    public string? GerenteLoja { get; set; }

    public string? GerentePeriodo { get; set; }

    public string? Periodo { get; set; }

    public string? PeriodoFechamento { get; set; }

    public DateTime? DataDigitacao { get; set; }

    public DateTime? DataHoraCancelamento { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// This flag and PgtoIntermediador are the only non-nullable fields outside the key; both read
    /// false when unset.
    /// </summary>
    public bool TicketImpresso { get; set; }

    public string? DescMeioPgto { get; set; }

    public string? SugestaoCodFormaPgto { get; set; }

    public string? TerminalVendaSuspensa { get; set; }

    public string? TerminalVerndaSuspensa { get; set; }

    public string? CpfCgcEcf { get; set; }

    /// <summary>
    /// Optional return reason code, which IdMotivoDevolucaoNavigation follows.
    /// </summary>
    public short? IdMotivoDevolucao { get; set; }

    public string? MotivoCancelamento { get; set; }

    public long? IdAtendimento { get; set; }

    public int? IdIntermediador { get; set; }

    public bool PgtoIntermediador { get; set; }

    public string? IdIntegracaoReshop { get; set; }

    public int? IdAcaoCampanha { get; set; }

    public string? CodFidelidadePrograma { get; set; }

    public string? CodFidelidadeResgate { get; set; }

    public DateTime? HoraAcumuloFidelidade { get; set; }

    public DateTime? HoraResgateFidelidade { get; set; }

    public string? NsuAcumuloFidelidade { get; set; }

    public string? NsuResgateFidelidade { get; set; }

    /// <summary>
    /// Points accumulated and redeemed are decimals, unlike the integer item quantities above.
    /// </summary>
    public decimal? QtdePontosAcumulados { get; set; }

    public decimal? QtdePontosResgatados { get; set; }

    public byte[]? LxHash { get; set; }

    /// <summary>
    /// Optional, so a sale may have no payment row.
    /// </summary>
    public virtual LojaVendaPgto? LojaVendaPgto { get; set; }

    public virtual LojaMotivoDevolucao? IdMotivoDevolucaoNavigation { get; set; }

    /// <summary>
    /// Products, exchanges and salespeople of the ticket; each starts as an empty list.
    /// </summary>
    public virtual ICollection<LojaVendaProduto> LojaVendaProdutos { get; set; } = new List<LojaVendaProduto>();

    public virtual ICollection<LojaVendaTroca> LojaVendaTrocas { get; set; } = new List<LojaVendaTroca>();

    public virtual ICollection<LojaVendaVendedore> LojaVendaVendedores { get; set; } = new List<LojaVendaVendedore>();
}
