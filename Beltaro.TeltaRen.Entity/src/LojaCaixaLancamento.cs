/*
 * Plain data holder for one cash register entry of a store terminal. It holds money in and out,
 * cancellation data and an optional link to its entry type, and it has no logic.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Cash register entry; CodigoFilial, Terminal and LancamentoCaixa identify it.
/// </summary>
public partial class LojaCaixaLancamento
{
    public string CodigoFilial { get; set; } = null!;

    public string Terminal { get; set; } = null!;

    public string LancamentoCaixa { get; set; } = null!;

    public DateTime Data { get; set; }

    public DateTime? Digitacao { get; set; }

    public string? CaixaVendedor { get; set; }

    /// <summary>
    /// Inflow and outflow are kept as two separate nullable amounts rather than as one signed
    /// value.
    /// </summary>
    public decimal? EntradaCaixa { get; set; }

    public decimal? SaidaCaixa { get; set; }

    public string? Historico { get; set; }

    public string? TipoLancamentoCaixa { get; set; }

    public decimal? ValorCancelado { get; set; }

    public string? PeriodoFechamento { get; set; }

    public short? MotivoCancelamento { get; set; }

    public DateTime? DataHoraCancelamento { get; set; }

    public string? Coo { get; set; }

    public string? IdEquipamento { get; set; }

    public long? IdCaixaLancamento { get; set; }

    public long? IdCaixaCtrl { get; set; }

    public byte? LxStatusCaixa { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// Optional entry type, looked up by TipoLancamentoCaixa.
    /// </summary>
    public virtual LojaCaixaTipo? TipoLancamentoCaixaNavigation { get; set; }
}
