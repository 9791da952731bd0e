/*
 * Describes a status with a description, an int LxStatusLgePedido value and an Inativo flag. The
 * LgePedido rows that use it sit in a collection that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LGE.LGE_PEDIDO_STATUS.
/// </summary>
public partial class LgePedidoStatus
{
    public LgePedidoStatus()
    {
        LgePedidos = new HashSet<LgePedido>();
    }

    /// <summary>
    /// An int, like LgePedido.IdPedidoStatus; LgePedidoItem holds its own status id as int?.
    /// </summary>
    public int IdPedidoStatus { get; set; }

    public int IdBeltaro { get; set; }

    public string DescPedidoStatus { get; set; } = null!;

    public int LxStatusLgePedido { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<LgePedido> LgePedidos { get; set; }
}
