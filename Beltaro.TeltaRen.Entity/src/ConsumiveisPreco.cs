/*
 * Holds the price of one consumable in one price table, with both CodigoTabPreco and Consumivel
 * required. It also carries net price, discount limit, expected markup, promotion values and
 * window, and last update.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Price of a consumable in a price table.
/// </summary>
public partial class ConsumiveisPreco
{
    public string CodigoTabPreco { get; set; } = null!;

    public string Consumivel { get; set; } = null!;

    public decimal? Preco { get; set; }

    public decimal? PrecoLiquido { get; set; }

    public decimal? LimiteDesconto { get; set; }

    public decimal? MarkUpPrevisto { get; set; }

    public decimal? PromocaoAtacado { get; set; }

    public decimal? PromocaoDesconto { get; set; }

    /// <summary>
    /// Promotion start and end are each optional, and this class does not check their order.
    /// </summary>
    public DateTime? InicioPromocao { get; set; }

    public DateTime? FimPromocao { get; set; }

    public DateTime? UltAtualizacao { get; set; }

    public byte[]? LxHash { get; set; }

    public int? LxStatusRegistro { get; set; }

    public byte[]? Timestamp { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
