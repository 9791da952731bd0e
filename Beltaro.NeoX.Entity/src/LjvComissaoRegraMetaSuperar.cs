/*
 * Holds a MetaVendedorSuperar and PremioMetaVendedorSuperar pair for an LjvComissaoRegraBase,
 * reached through the nullable IdComissaoRegraVendedor, with a required DataAtivacao and an
 * optional DataDesativacao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_META_SUPERAR.
    /// </summary>
    public partial class LjvComissaoRegraMetaSuperar
    {
        /// <summary>
        /// Starts the detail collection empty; unlike its sibling rule classes, this class has no
        /// IdBeltaro.
        /// </summary>
        public LjvComissaoRegraMetaSuperar()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
        }

        public int IdComissaoRegraMetaSuperar { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public int? IdComissaoRegraVendedor { get; set; }
        public decimal MetaVendedorSuperar { get; set; }
        public decimal PremioMetaVendedorSuperar { get; set; }

        public virtual LjvComissaoRegraBase IdComissaoRegraVendedorNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
    }
}
