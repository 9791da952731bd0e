/*
 * Splits one order payment across deliveries: each row gives a PorcentagemRateio and an optional
 * ValorRateio for an optional LjvPedidoEntrega.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_PGTO_RATEIO.
    /// </summary>
    public partial class LjvPedidoPgtoRateio
    {
        public long IdPedidoPgtoRateio { get; set; }
        public int IdBeltaro { get; set; }
        public long? IdPedidoEntrega { get; set; }
        public long IdPedidoPgto { get; set; }
        public decimal PorcentagemRateio { get; set; }
        /// <summary>
        /// ValorRateio can be null while PorcentagemRateio is required; the class does not derive
        /// one from the other.
        /// </summary>
        public decimal? ValorRateio { get; set; }

        public virtual LjvPedidoEntrega IdPedidoEntregaNavigation { get; set; }
        public virtual LjvPedidoPgto IdPedidoPgtoNavigation { get; set; }
    }
}
