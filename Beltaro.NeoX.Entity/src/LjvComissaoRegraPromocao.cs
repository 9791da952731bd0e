/*
 * Holds one rule row naming an IdPromocao with an optional ComissaoBase. It has optional links to
 * an LjvComissaoRegra, an LjvComissaoRegraBase and an LjvLoja, and a collection of
 * LjvComissaoPeriodoDetalhe rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_PROMOCAO.
    /// </summary>
    public partial class LjvComissaoRegraPromocao
    {
        public LjvComissaoRegraPromocao()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoRegraPromocao { get; set; }
        /// <summary>
        /// ComissaoBase is nullable, so null and 0 are different stored values.
        /// </summary>
        public decimal? ComissaoBase { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string DescRegraPromocao { get; set; }
        public int? IdComissaoRegra { get; set; }
        public int? IdComissaoRegraVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        /// <summary>
        /// IdPromocao is nullable and has no navigation property; it is kept as a plain id.
        /// </summary>
        public int? IdPromocao { get; set; }
        public byte LxFuncaoVendedor { get; set; }

        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvComissaoRegraBase IdComissaoRegraVendedorNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
