/*
 * Holds one row under an LjvAtendimentoEntrega, reached through the nullable IdAtendimentoEntrega,
 * naming a Transportadora by id and by text, with optional Pagamento and ValorFrete.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ENTREGA_TRANSPORTADORA.
    /// </summary>
    public partial class LjvAtendimentoEntregaTransportadora
    {
        public long IdAtendimentoEntregaTransportadora { get; set; }
        public long? IdAtendimentoEntrega { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdTransportadora has no navigation property, so only the stored id and the
        /// Transportadora string are at hand.
        /// </summary>
        public int? IdTransportadora { get; set; }
        public int? Pagamento { get; set; }
        public string Transportadora { get; set; }
        public decimal? ValorFrete { get; set; }

        public virtual LjvAtendimentoEntrega IdAtendimentoEntregaNavigation { get; set; }
    }
}
