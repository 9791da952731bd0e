using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_PGTO_RATEIO_GUID.
    /// </summary>
    public partial class LjvPedidoPgtoRateioGuid
    {
        /// <summary>
        /// Pairs a long ValorNovo, the same type as LjvPedidoPgtoRateio.IdPedidoPgtoRateio, with a
        /// Guid ValorAntigo, and has no navigation properties.
        /// </summary>
        public long ValorNovo { get; set; }
        public Guid ValorAntigo { get; set; }
    }
}
