/*
 * Holds one rule row naming an LjvTipoPgto by the byte LxIdTipoPgto, with an optional
 * PorcVariacaoComissao. It has optional links to an LjvComissaoRegra and an LjvLoja, plus
 * LjvComissaoPeriodoDetalhe rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_TIPO_PGTO.
    /// </summary>
    public partial class LjvComissaoRegraTipoPgto
    {
        public LjvComissaoRegraTipoPgto()
        {
            // Starts the detail collection empty so rows can be added without a null check.
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoRegraTipoPgto { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string DescRegraTipoPgto { get; set; }
        public int? IdComissaoRegra { get; set; }
        /// <summary>
        /// IdComissaoRegraVendedor is stored but, unlike in the sibling rule classes, has no
        /// navigation property to LjvComissaoRegraBase.
        /// </summary>
        public int? IdComissaoRegraVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public byte LxFuncaoVendedor { get; set; }
        /// <summary>
        /// LxIdTipoPgto is a required byte, so a new row holds 0 until it is set.
        /// </summary>
        public byte LxIdTipoPgto { get; set; }
        public decimal? PorcVariacaoComissao { get; set; }

        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvTipoPgto LxIdTipoPgtoNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
