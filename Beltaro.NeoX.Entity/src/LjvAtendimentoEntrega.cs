/*
 * Holds one row that may link to an LjvAtendimento through the nullable IdAtendimento. It owns two
 * child collections, of LjvAtendimentoEntregaEndereco and LjvAtendimentoEntregaTransportadora
 * rows, and each child points back through its own IdAtendimentoEntrega.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_ATENDIMENTO_ENTREGA.
    /// </summary>
    public partial class LjvAtendimentoEntrega
    {
        /// <summary>
        /// Starts both collections as empty HashSets so Add works at once on a new instance; adding
        /// the same instance twice keeps one entry.
        /// </summary>
        public LjvAtendimentoEntrega()
        {
            LjvAtendimentoEntregaEnderecos = new HashSet<LjvAtendimentoEntregaEndereco>();
            LjvAtendimentoEntregaTransportadoras = new HashSet<LjvAtendimentoEntregaTransportadora>();
        }

        public long IdAtendimentoEntrega { get; set; }
        public long? IdAtendimento { get; set; }
        public long? IdCrmPfj { get; set; }
        public int IdBeltaro { get; set; }
        public bool IndicadorPresenca { get; set; }
        public string NomeClienteVarejo { get; set; }

        public virtual LjvAtendimento IdAtendimentoNavigation { get; set; }

        public virtual ICollection<LjvAtendimentoEntregaEndereco> LjvAtendimentoEntregaEnderecos { get; set; }
        public virtual ICollection<LjvAtendimentoEntregaTransportadora> LjvAtendimentoEntregaTransportadoras { get; set; }
    }
}
