/*
 * Describes an LgePedido header tied to a required TbcFilial and a required LgePedidoStatus, with
 * quantity and value totals. Its LgePedidoItem lines sit in a collection that the constructor
 * creates empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LGE.LGE_PEDIDO.
/// </summary>
public partial class LgePedido
{
    public LgePedido()
    {
        LgePedidoItems = new HashSet<LgePedidoItem>();
    }

    public int IdLgePedido { get; set; }

    public int IdBeltaro { get; set; }

    public int IdFilialPedido { get; set; }

    public int? IdLoja { get; set; }

    public int NumeroPedido { get; set; }

    public string? NumPedidoFornecedor { get; set; }

    public int IdPedidoStatus { get; set; }

    /// <summary>
    /// Nullable and has no navigation, unlike IdPedidoStatus, which is required and has one;
    /// LgePedidoStatus.LgePedidos is the other side of that link.
    /// </summary>
    public int? IdPedidoStatusAnterior { get; set; }

    /// <summary>
    /// Non-nullable DateTime, so it holds DateTime.MinValue on a new instance until set.
    /// </summary>
    public DateTime DataPedido { get; set; }

    public decimal QtdeTotalPedido { get; set; }

    public decimal QtdeTotalEntregar { get; set; }

    /// <summary>
    /// Nullable, while the two quantity totals above are not.
    /// </summary>
    public decimal? ValorEntregarTotal { get; set; }

    public virtual TbcFilial IdFilialPedidoNavigation { get; set; } = null!;

    public virtual LgePedidoStatus IdPedidoStatusNavigation { get; set; } = null!;

    public virtual ICollection<LgePedidoItem> LgePedidoItems { get; set; }
}
