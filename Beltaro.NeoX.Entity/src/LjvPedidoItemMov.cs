/*
 * Records a quantity, QtdeMov, that links one order item to an optional second order item and an
 * optional attendance item.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_ITEM_MOV.
    /// </summary>
    public partial class LjvPedidoItemMov
    {
        public int IdPedidoItemMov { get; set; }
        public long? IdAtendimentoItem { get; set; }
        public int IdBeltaro { get; set; }
        public long IdPedidoItem { get; set; }
        /// <summary>
        /// Both IdPedidoItem and IdPedidoItemEntrega point to LjvPedidoItem; when
        /// IdPedidoItemEntrega is null, only the first link is set.
        /// </summary>
        public long? IdPedidoItemEntrega { get; set; }
        public decimal? QtdeMov { get; set; }

        public virtual LjvAtendimentoItem IdAtendimentoItemNavigation { get; set; }
        public virtual LjvPedidoItem IdPedidoItemNavigation { get; set; }
        public virtual LjvPedidoItem IdPedidoItemEntregaNavigation { get; set; }
    }
}
