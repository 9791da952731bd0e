/*
 * Stores one custom value on an order item as the string ValorVariante, tied to a TcsAtributo
 * through IdVariante and to a TcsAtributoDefinicao through IdVarianteDefinicao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_ITEM_CUSTOMIZADO.
    /// </summary>
    public partial class LjvPedidoItemCustomizado
    {
        public int IdPedidoItemCustomizado { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// This long matches LjvPedidoItem.IdPedidoItem, and the row appears in that item's
        /// LjvPedidoItemCustomizados collection.
        /// </summary>
        public long IdPedidoItem { get; set; }
        public int IdVariante { get; set; }
        public int IdVarianteDefinicao { get; set; }
        public string ValorVariante { get; set; }

        public virtual LjvPedidoItem IdPedidoItemNavigation { get; set; }
        public virtual TcsAtributo IdVarianteNavigation { get; set; }
        public virtual TcsAtributoDefinicao IdVarianteDefinicaoNavigation { get; set; }
    }
}
