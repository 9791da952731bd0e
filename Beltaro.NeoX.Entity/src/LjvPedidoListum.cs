/*
 * Holds an event list attached to one order: event date and place, optional validity date, invite
 * message, two names, a type code and visibility and add-item flags. The constructor starts the
 * guest collection as an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_PEDIDO_LISTA.
    /// </summary>
    public partial class LjvPedidoListum
    {
        public LjvPedidoListum()
        {
            LjvPedidoListaConvidados = new HashSet<LjvPedidoListaConvidado>();
        }

        /// <summary>
        /// The same IdPedido value links to LjvPedido through IdPedidoNavigation, and guests in
        /// LjvPedidoListaConvidados refer back to the list by it.
        /// </summary>
        public long IdPedido { get; set; }
        /// <summary>
        /// DataEvento is required, while DataVigencia is nullable, so a list can have no validity
        /// date set.
        /// </summary>
        public DateTime DataEvento { get; set; }
        public DateTime? DataVigencia { get; set; }
        public int IdBeltaro { get; set; }
        public bool IndicaListaPublica { get; set; }
        public string LocalEvento { get; set; }
        public byte? LxTipoLista { get; set; }
        public string MensagemConvite { get; set; }
        public string Nome1Lista { get; set; }
        public string Nome2Lista { get; set; }
        public bool PermiteAdicionarItem { get; set; }

        public virtual LjvPedido IdPedidoNavigation { get; set; }

        public virtual ICollection<LjvPedidoListaConvidado> LjvPedidoListaConvidados { get; set; }
    }
}
