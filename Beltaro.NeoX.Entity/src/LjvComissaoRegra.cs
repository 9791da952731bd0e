/*
 * Holds one rule header for a TbcBandeiraRede and optionally a TbcGrupoEconomico, with
 * DataAtivacao required and DataDesativacao optional. It owns the base, operacao, produto,
 * promocao and tipo-pgto rule rows and the LjvComissaoPeriodoDetalhe rows that refer to it through
 * IdComissaoRegra.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_COMISSAO_REGRA.
    /// </summary>
    public partial class LjvComissaoRegra
    {
        /// <summary>
        /// Creates all six collections as empty HashSets so child rows can be added to a new rule
        /// without null checks.
        /// </summary>
        public LjvComissaoRegra()
        {
            LjvComissaoPeriodoDetalhes = new HashSet<LjvComissaoPeriodoDetalhe>();
            LjvComissaoRegraBases = new HashSet<LjvComissaoRegraBase>();
            LjvComissaoRegraOperacaos = new HashSet<LjvComissaoRegraOperacao>();
            LjvComissaoRegraProdutos = new HashSet<LjvComissaoRegraProduto>();
            LjvComissaoRegraPromocaos = new HashSet<LjvComissaoRegraPromocao>();
            LjvComissaoRegraTipoPgtos = new HashSet<LjvComissaoRegraTipoPgto>();
        }

        public int IdComissaoRegra { get; set; }
        public DateTime DataAtivacao { get; set; }
        public DateTime? DataDesativacao { get; set; }
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// IdMelraviaFiltro is nullable and reaches TbcGrupoEconomico through
        /// IdMelraviaFiltroNavigation.
        /// </summary>
        public int? IdMelraviaFiltro { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// The four IndicaVariacao flags are independent bools that default to false, and nothing
        /// in this class ties them to whether the matching collection has rows.
        /// </summary>
        public bool IndicaVariacaoOperacao { get; set; }
        public bool IndicaVariacaoProduto { get; set; }
        public bool IndicaVariacaoPromocao { get; set; }
        public bool IndicaVariacaoTipoPgto { get; set; }
        public byte LxTipoComissao { get; set; }
        public string NomeRegra { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaFiltroNavigation { get; set; }

        public virtual ICollection<LjvComissaoPeriodoDetalhe> LjvComissaoPeriodoDetalhes { get; set; }
        public virtual ICollection<LjvComissaoRegraBase> LjvComissaoRegraBases { get; set; }
        public virtual ICollection<LjvComissaoRegraOperacao> LjvComissaoRegraOperacaos { get; set; }
        public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; }
        public virtual ICollection<LjvComissaoRegraPromocao> LjvComissaoRegraPromocaos { get; set; }
        public virtual ICollection<LjvComissaoRegraTipoPgto> LjvComissaoRegraTipoPgtos { get; set; }
    }
}
