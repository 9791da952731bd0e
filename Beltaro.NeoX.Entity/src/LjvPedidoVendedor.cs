/*
 * Links one seller to one order, and its collection holds the item-seller rows that assign this
 * seller to specific items of that order. The constructor starts that collection as an empty
 * HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_VENDEDOR.
    /// </summary>
    public partial class LjvPedidoVendedor
    {
        public LjvPedidoVendedor()
        {
            LjvPedidoItemVendedors = new HashSet<LjvPedidoItemVendedor>();
        }

        public long IdPedidoVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public long IdPedido { get; set; }
        /// <summary>
        /// IdVendedor is an int that matches LjvVendedor.IdVendedor, while IdPedido is a long, as
        /// on LjvPedidoItem.
        /// </summary>
        public int IdVendedor { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }

        public virtual ICollection<LjvPedidoItemVendedor> LjvPedidoItemVendedors { get; set; }
    }
}
