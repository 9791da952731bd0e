/*
 * Holds one row for an LjvLoja under an optional LjvComissaoPeriodo, with its own period dates, an
 * optional LjvVendedor and a collection of LjvComissaoPeriodoDetalhe rows that point back through
 * IdComissaoPeriodoLoja.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_PERIODO_LOJA.
    /// </summary>
    public partial class LjvComissaoPeriodoLoja
    {
        public LjvComissaoPeriodoLoja()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoPeriodoLoja { get; set; }
        /// <summary>
        /// These dates are stored on this row as well as on LjvComissaoPeriodo, and nothing here
        /// keeps the two sets in step.
        /// </summary>
        public DateTime DataFinalPeriodo { get; set; }
        public DateTime DataInicialPeriodo { get; set; }
        public DateTime DataProcessamento { get; set; }
        public int? IdComissaoPeriodo { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public int? IdVendedor { get; set; }
        public byte? LxStatusComissaoPeriodoLoja { get; set; }

        public virtual LjvComissaoPeriodo IdComissaoPeriodoNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
