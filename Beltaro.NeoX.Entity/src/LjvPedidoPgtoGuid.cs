/*
 * Pairs a Guid ValorAntigo with a long ValorNovo, the same type as LjvPedidoPgto.IdPedidoPgto, and
 * has no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_PGTO_GUID.
    /// </summary>
    public partial class LjvPedidoPgtoGuid
    {
        public Guid ValorAntigo { get; set; }
        public long ValorNovo { get; set; }
    }
}
