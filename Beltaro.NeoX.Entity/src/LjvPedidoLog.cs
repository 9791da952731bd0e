/*
 * Stores one timestamped text entry for an order, keyed by IdPedido, with no navigation property
 * in either direction.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_LOG.
    /// </summary>
    public partial class LjvPedidoLog
    {
        public int IdPedidoLog { get; set; }
        public DateTime DataHora { get; set; }
        public string Descricao { get; set; }
        public long IdPedido { get; set; }
    }
}
