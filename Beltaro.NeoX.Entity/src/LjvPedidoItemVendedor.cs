/*
 * Join row between an order item and an order seller, so one item can have several sellers and one
 * order seller several items, with one row for each pairing.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_ITEM_VENDEDOR.
    /// </summary>
    public partial class LjvPedidoItemVendedor
    {
        public int IdLjvPedidoItemVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public long IdPedidoItem { get; set; }
        public long IdPedidoVendedor { get; set; }

        public virtual LjvPedidoItem IdPedidoItemNavigation { get; set; }
        public virtual LjvPedidoVendedor IdPedidoVendedorNavigation { get; set; }
    }
}
