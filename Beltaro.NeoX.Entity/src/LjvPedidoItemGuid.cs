/*
 * Pairs a Guid ValorAntigo with a long ValorNovo, the same type as LjvPedidoItem.IdPedidoItem, and
 * has no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_ITEM_GUID.
    /// </summary>
    public partial class LjvPedidoItemGuid
    {
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
    }
}
