/*
 * Describes a price table and its place among other tables. Four optional self-references point to
 * other PrdTabelaPreco rows, and each has an Inverse collection on the referenced side. The table
 * also belongs to a group and a currency indicator, and optionally to a TbcBandeiraRede. Many
 * other entities point at it through its collections, all of which the constructor sets to empty
 * HashSets.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_TABELA_PRECO.
    /// </summary>
    public partial class PrdTabelaPreco
    {
        /// <summary>
        /// Each of the 18 collections gets an empty HashSet, the four Inverse ones included, so a
        /// new table can take children at once; the seven references stay null.
        /// </summary>
        public PrdTabelaPreco()
        {
            PrdTabelaPrecoIntegracaoList = new HashSet<PrdTabelaPrecoIntegracao>();
            CrmCargaLojaVenda = new HashSet<CrmCargaLojaVendum>();
            LjvAtendimentos = new HashSet<LjvAtendimento>();
            LjvLojas = new HashSet<LjvLoja>();
            LjvOperacaoVenda = new HashSet<LjvOperacaoVenda>();
            LjvPedidos = new HashSet<LjvPedido>();
            PrdRemarcacaos = new HashSet<PrdRemarcacao>();
            PrdSkuLimiteDescontos = new HashSet<PrdSkuLimiteDesconto>();
            PrdSkuPrecoHistoricos = new HashSet<PrdSkuPrecoHistorico>();
            PrdSkuPrecos = new HashSet<PrdSkuPreco>();
            PrdSkuPrecoStks = new HashSet<PrdSkuPrecoStk>();
            InverseIdTabPrecoBaseNavigation = new HashSet<PrdTabelaPreco>();
            InverseIdTabPrecoCustoNavigation = new HashSet<PrdTabelaPreco>();
            InversePrdTabelaPrecoIdTabPrecoNavigation = new HashSet<PrdTabelaPreco>();
            InversePrdTabelaPrecoIdTabPreco1Navigation = new HashSet<PrdTabelaPreco>();
            StkRomaneios = new HashSet<StkRomaneio>();
            TbcClienteAtacados = new HashSet<TbcClienteAtacado>();
            TbcFornecedors = new HashSet<TbcFornecedor>();
        }

        public int IdTabPreco { get; set; }
        public string CodTabelaPreco { get; set; }
        public DateTime DataCriacao { get; set; }
        public string DescTabelaPreco { get; set; }
        /// <summary>
        /// FatorPrecoTabOrigem and MarkupPadrao are non-nullable decimals and read 0 on a new
        /// instance; DataCriacao likewise reads DateTime.MinValue until set.
        /// </summary>
        public decimal FatorPrecoTabOrigem { get; set; }
        public int? IdBandeiraRede { get; set; }
        public int IdGrupoTabPreco { get; set; }
        public int IdBeltaro { get; set; }
        public short IdMoedaIndicador { get; set; }
        /// <summary>
        /// IdTabPrecoBase, IdTabPrecoCusto, PrdTabelaPrecoIdTabPreco and PrdTabelaPrecoIdTabPreco1
        /// are nullable ids, matched by name to the four PrdTabelaPreco references below.
        /// </summary>
        public int? IdTabPrecoBase { get; set; }
        public int? IdTabPrecoCusto { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// A required byte here, while PrdTipoPrecoOperacaoFinalidade holds a byte? of the same
        /// name.
        /// </summary>
        public byte LxTipoPreco { get; set; }
        public decimal MarkupPadrao { get; set; }
        public string Obs { get; set; }
        public int? PrdTabelaPrecoIdTabPreco { get; set; }
        public int? PrdTabelaPrecoIdTabPreco1 { get; set; }
        public string CodigoTabelaPrecoAlternativo { get; set; }
        public int? IdTabPrecoExterno { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual PrdTabelaPrecoGrupo IdGrupoTabPrecoNavigation { get; set; }
        public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
        /// <summary>
        /// Each self-reference has an Inverse collection of matching name below; for example, if
        /// table B's IdTabPrecoBaseNavigation is table A, then by name B belongs in A's
        /// InverseIdTabPrecoBaseNavigation.
        /// </summary>
        public virtual PrdTabelaPreco IdTabPrecoBaseNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoCustoNavigation { get; set; }
        public virtual PrdTabelaPreco PrdTabelaPrecoIdTabPrecoNavigation { get; set; }
        public virtual PrdTabelaPreco PrdTabelaPrecoIdTabPreco1Navigation { get; set; }

        public virtual ICollection<PrdTabelaPrecoIntegracao> PrdTabelaPrecoIntegracaoList { get; set; }
        public virtual ICollection<CrmCargaLojaVendum> CrmCargaLojaVenda { get; set; }
        public virtual ICollection<LjvAtendimento> LjvAtendimentos { get; set; }
        public virtual ICollection<LjvLoja> LjvLojas { get; set; }
        public virtual ICollection<LjvOperacaoVenda> LjvOperacaoVenda { get; set; }
        public virtual ICollection<LjvPedido> LjvPedidos { get; set; }
        public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; }
        public virtual ICollection<PrdSkuLimiteDesconto> PrdSkuLimiteDescontos { get; set; }
        public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricos { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecos { get; set; }
        public virtual ICollection<PrdSkuPrecoStk> PrdSkuPrecoStks { get; set; }
        public virtual ICollection<PrdTabelaPreco> InverseIdTabPrecoBaseNavigation { get; set; }
        public virtual ICollection<PrdTabelaPreco> InverseIdTabPrecoCustoNavigation { get; set; }
        public virtual ICollection<PrdTabelaPreco> InversePrdTabelaPrecoIdTabPrecoNavigation { get; set; }
        public virtual ICollection<PrdTabelaPreco> InversePrdTabelaPrecoIdTabPreco1Navigation { get; set; }
        public virtual ICollection<StkRomaneio> StkRomaneios { get; set; }
        public virtual ICollection<TbcClienteAtacado> TbcClienteAtacados { get; set; }
        public virtual ICollection<TbcFornecedor> TbcFornecedors { get; set; }
    }
}
