/*
 * Holds one line for an LjvVendedor, required through IdVendedor, under an optional
 * LjvComissaoPeriodoLoja. Nullable ids, each with a navigation property, name the
 * LjvComissaoRegra, LjvComissaoRegraBase, LjvComissaoRegraMetaSuperar, LjvComissaoRegraOperacao,
 * LjvComissaoRegraProduto, LjvComissaoRegraPromocao and LjvComissaoRegraTipoPgto rows and the
 * LjvMetaCenario it refers to.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_PERIODO_DETALHE.
    /// </summary>
    public partial class LjvComissaoPeriodoDetalhe
    {
        public int IdComissaoPeriodoDetalhe { get; set; }
        public int? CupomQtdeProcessado { get; set; }
        public DateTime DataMetaDiaria { get; set; }
        public string DescRegra { get; set; }
        public int? IdComissaoPeriodoLoja { get; set; }
        public int? IdComissaoRegra { get; set; }
        public int? IdComissaoRegraMetaSuperar { get; set; }
        public int? IdComissaoRegraOperacao { get; set; }
        public int? IdComissaoRegraProduto { get; set; }
        public int? IdComissaoRegraPromocao { get; set; }
        public int? IdComissaoRegraTipoPgto { get; set; }
        /// <summary>
        /// IdComissaoRegraVendedor holds the key of an LjvComissaoRegraBase, whose own key property
        /// has the same name; the matching navigation below is typed LjvComissaoRegraBase.
        /// </summary>
        public int? IdComissaoRegraVendedor { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdMetaCenario { get; set; }
        public int IdVendedor { get; set; }
        public byte? LxComissaoProcessoTipo { get; set; }
        public byte LxFuncaoVendedor { get; set; }
        public string ObsDetalhe { get; set; }
        /// <summary>
        /// PorcentagemComissao, ValorBaseComissao and ValorComissao are nullable and stored
        /// separately. Nothing here recomputes ValorComissao from the other two, so the code that
        /// fills the row must set each one.
        /// </summary>
        public decimal? PorcentagemComissao { get; set; }
        public decimal? ValorBaseComissao { get; set; }
        public decimal? ValorComissao { get; set; }
        public decimal? ValorMetaPeriodo { get; set; }

        public virtual LjvComissaoPeriodoLoja IdComissaoPeriodoLojaNavigation { get; set; }
        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvComissaoRegraMetaSuperar IdComissaoRegraMetaSuperarNavigation { get; set; }
        public virtual LjvComissaoRegraOperacao IdComissaoRegraOperacaoNavigation { get; set; }
        public virtual LjvComissaoRegraProduto IdComissaoRegraProdutoNavigation { get; set; }
        public virtual LjvComissaoRegraPromocao IdComissaoRegraPromocaoNavigation { get; set; }
        public virtual LjvComissaoRegraTipoPgto IdComissaoRegraTipoPgtoNavigation { get; set; }
        public virtual LjvComissaoRegraBase IdComissaoRegraVendedorNavigation { get; set; }
        public virtual LjvMetaCenario IdMetaCenarioNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }
    }
}
