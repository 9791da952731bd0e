/*
 * Holds one rule row tying an LjvOperacaoVenda, required through IdOperacaoVenda, to an optional
 * ComissaoBase. It has optional links to an LjvComissaoRegra, an LjvComissaoRegraBase and an
 * LjvLoja, plus LjvComissaoPeriodoDetalhe rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_OPERACAO.
    /// </summary>
    public partial class LjvComissaoRegraOperacao
    {
        public LjvComissaoRegraOperacao()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoRegraOperacao { get; set; }
        /// <summary>
        /// ComissaoBase is nullable, so null and 0 are different stored values.
        /// </summary>
        public decimal? ComissaoBase { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string DescRegraOperacao { get; set; }
        public int? IdComissaoRegra { get; set; }
        /// <summary>
        /// The row can name both an LjvComissaoRegra and an LjvComissaoRegraBase; the two ids are
        /// independent and neither is checked against the other here.
        /// </summary>
        public int? IdComissaoRegraVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public int IdOperacaoVenda { get; set; }
        public byte LxFuncaoVendedor { get; set; }

        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvComissaoRegraBase IdComissaoRegraVendedorNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvOperacaoVenda IdOperacaoVendaNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
