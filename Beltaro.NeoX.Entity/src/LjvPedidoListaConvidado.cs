/*
 * Holds one guest on an order's list: name, email, phone and whether the invite was sent, keyed to
 * the list by IdPedido.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_LISTA_CONVIDADO.
    /// </summary>
    public partial class LjvPedidoListaConvidado
    {
        public int IdListaConvidado { get; set; }
        public string Email { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdPedido points to LjvPedidoListum, whose own field is also named IdPedido, rather than
        /// directly to LjvPedido.
        /// </summary>
        public long IdPedido { get; set; }
        public bool IndicaConviteEnviado { get; set; }
        public string Nome { get; set; }
        public string Telefone { get; set; }

        public virtual LjvPedidoListum IdPedidoNavigation { get; set; }
    }
}
