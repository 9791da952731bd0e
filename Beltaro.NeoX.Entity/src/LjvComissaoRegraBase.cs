/*
 * Holds one rule row whose key is IdComissaoRegraVendedor, optionally under an LjvComissaoRegra,
 * with optional LjvLoja, LjvVendedor, IdMunicipio and IdUf ids and required decimal percentages,
 * minimums and Premio values. Child operacao, produto, promocao and meta-superar rows and
 * LjvComissaoPeriodoDetalhe rows refer back to it through their own IdComissaoRegraVendedor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA_BASE.
    /// </summary>
    public partial class LjvComissaoRegraBase
    {
        /// <summary>
        /// Starts all five collections empty. LjvComissaoRegraTipoPgto rows are not among them,
        /// even though that class also stores an IdComissaoRegraVendedor.
        /// </summary>
        public LjvComissaoRegraBase()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
            LjvComissaoRegraMetaSuperars = new HashSet<LjvComissaoRegraMetaSuperar>();
            LjvComissaoRegraOperacaos = new HashSet<LjvComissaoRegraOperacao>();
            LjvComissaoRegraProdutos = new HashSet<LjvComissaoRegraProduto>();
            LjvComissaoRegraPromocaos = new HashSet<LjvComissaoRegraPromocao>();
        }

        /// <summary>
        /// Other classes name this key IdComissaoRegraVendedor too, and their navigation for it is
        /// typed LjvComissaoRegraBase; those ids are resolved to this class.
        /// </summary>
        public int IdComissaoRegraVendedor { get; set; }
        public decimal AdicionalGoverno { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public string DescRegraBase { get; set; }
        public decimal FatorMultiplicadorPercDesconto { get; set; }
        public int? IdComissaoRegra { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        /// <summary>
        /// IdMunicipio and IdUf have no navigation properties, so they are kept as plain ids.
        /// </summary>
        public int? IdMunicipio { get; set; }
        public short? IdUf { get; set; }
        public int? IdVendedor { get; set; }
        /// <summary>
        /// IndicaAdicionalGoverno and AdicionalGoverno are separate fields. The flag defaults to
        /// false and the amount to 0, and nothing here links one to the other.
        /// </summary>
        public bool IndicaAdicionalGoverno { get; set; }
        public bool IndicaGeraPremio { get; set; }
        public bool IndicaMetaFechamentoDiario { get; set; }
        public byte LxFuncaoVendedor { get; set; }
        /// <summary>
        /// MetaVendedorSuperar and PremioMetaVendedorSuperar also appear on
        /// LjvComissaoRegraMetaSuperar rows, which are stored apart from these values.
        /// </summary>
        public decimal MetaVendedorSuperar { get; set; }
        public int MinimoQtdeItemCupom { get; set; }
        public decimal MinimoValorCupom { get; set; }
        public decimal PorcentagemComissao { get; set; }
        public decimal PremioMetaLoja { get; set; }
        public decimal PremioMetaLojaValor { get; set; }
        public decimal PremioMetaVendedor { get; set; }
        public decimal PremioMetaVendedorSuperar { get; set; }
        public decimal PremioMetaVendedorValor { get; set; }
        public decimal PremioMinimoQtdeCupom { get; set; }
        public decimal PremioMinimoValorCupom { get; set; }
        public decimal PremioTicketMedioPeriodo { get; set; }
        public decimal PremioVendaFidelidade { get; set; }
        public decimal PremioVendaValeProduto { get; set; }
        public decimal ValorTicketMedioPeriodo { get; set; }
        public decimal ValorVendaFidelidade { get; set; }

        public virtual LjvComissaoRegra IdComissaoRegraNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual LjvVendedor IdVendedorNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
        public virtual ICollection<LjvComissaoRegraMetaSuperar> LjvComissaoRegraMetaSuperars { get; set; }
        public virtual ICollection<LjvComissaoRegraOperacao> LjvComissaoRegraOperacaos { get; set; }
        public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; }
        public virtual ICollection<LjvComissaoRegraPromocao> LjvComissaoRegraPromocaos { get; set; }
    }
}
