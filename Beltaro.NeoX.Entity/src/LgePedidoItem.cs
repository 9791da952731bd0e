/*
 * Describes one line of an LgePedido with a required parent and SKU, quantities, optional prices,
 * discounts and allocated amounts. A self-reference through IdLgePedidoItemOrigem lets one line
 * point to another line of the same type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LGE.LGE_PEDIDO_ITEM.
/// </summary>
public partial class LgePedidoItem
{
    /// <summary>
    /// Only the inverse collection is created here; the single origin reference starts as null.
    /// </summary>
    public LgePedidoItem()
    {
        InverseIdLgePedidoItemOrigemNavigation = new HashSet<LgePedidoItem>();
    }

    public int IdLgePedidoItem { get; set; }

    public DateTime? DataEntregaLimite { get; set; }

    public DateTime? DataEntregaOriginal { get; set; }

    public DateTime? DataEntregaPrevista { get; set; }

    public int? IdCondicaoPagamento { get; set; }

    public int IdLgePedido { get; set; }

    /// <summary>
    /// Nullable, so a line need not have an origin. The origin row is reached through
    /// IdLgePedidoItemOrigemNavigation, and the lines of the same type that point back sit in
    /// InverseIdLgePedidoItemOrigemNavigation.
    /// </summary>
    public int? IdLgePedidoItemOrigem { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdLojaSortimentoSku { get; set; }

    public int? IdOperacaoFinalidade { get; set; }

    /// <summary>
    /// Nullable here, while LgePedido.IdPedidoStatus is a required int; this class has no status
    /// navigation.
    /// </summary>
    public int? IdPedidoStatus { get; set; }

    public int? IdPedidoStatusAnterior { get; set; }

    public int IdSku { get; set; }

    public int? IdStkDeposito { get; set; }

    public string? NumItemFornecedor { get; set; }

    /// <summary>
    /// From here on, every price, percentage and amount is nullable. Lifted decimal arithmetic
    /// gives null if any operand is null: ValorPedidoBruto 100 minus a null ValorDescontoItem
    /// yields null, not 100, so apply ?? 0 before combining.
    /// </summary>
    public decimal? PorcAcrescimoItem { get; set; }

    public decimal? PorcDescontoItem { get; set; }

    public decimal? PrecoUnitarioBruto { get; set; }

    /// <summary>
    /// The four quantities are non-nullable decimals, 0 on a new instance, and nothing in this
    /// class relates them to one another.
    /// </summary>
    public decimal QtdeAlterar { get; set; }

    public decimal QtdeCancelada { get; set; }

    public decimal QtdeEntregar { get; set; }

    public decimal QtdePedido { get; set; }

    public decimal? RateioAcrescimoPedido { get; set; }

    public decimal? RateioDescontoPedido { get; set; }

    public decimal? RateioOutrasDespesas { get; set; }

    public decimal? ValorAcrescimoItem { get; set; }

    public decimal? ValorDescontoItem { get; set; }

    public decimal? ValorPedidoBruto { get; set; }

    public decimal? ValorPedidoLiquido { get; set; }

    public virtual LgePedido IdLgePedidoNavigation { get; set; } = null!;

    public virtual LgePedidoItem? IdLgePedidoItemOrigemNavigation { get; set; }

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;

    public virtual ICollection<LgePedidoItem> InverseIdLgePedidoItemOrigemNavigation { get; set; }
}
