/*
 * Holds card details for one order payment, keyed by the same long IdPedidoPgto as LjvPedidoPgto,
 * which reaches it through its single LjvPedidoPgtoDetalhe reference. Validade is a string rather
 * than a DateTime, so its format depends on the code that fills it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_PGTO_DETALHE.
    /// </summary>
    public partial class LjvPedidoPgtoDetalhe
    {
        public long IdPedidoPgto { get; set; }
        public string CodSeguranca { get; set; }
        public string DocumentoCartao { get; set; }
        public int IdBeltaro { get; set; }
        public string MascaraCartao { get; set; }
        public string NomeCartao { get; set; }
        public string Validade { get; set; }

        public virtual LjvPedidoPgto IdPedidoPgtoNavigation { get; set; }
    }
}
