/*
 * Ties one LnfCondicaoPagamento to optional scopes through nullable keys such as IdClienteAtacado,
 * IdFornecedor, IdLoja and IdSku, each beside a virtual navigation property.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_CONDICAO_PAGAMENTO_FILTRO.
    /// </summary>
    public partial class LnfCondicaoPagamentoFiltro
    {
        public int IdCondicaoPagamentoFiltro { get; set; }
        /// <summary>
        /// Unlike in LnfCondicaoPagamento, both activation dates here are non-nullable and default
        /// to DateTime.MinValue if never set.
        /// </summary>
        public DateTime DataAtivar { get; set; }
        public DateTime DataDesativar { get; set; }
        public int? IdClienteAtacado { get; set; }
        public int IdCondicaoPagamento { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int? IdFilialPfj { get; set; }
        public int? IdFornecedor { get; set; }
        public int? IdMelraviaFiltro { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        public int? IdSku { get; set; }
        /// <summary>
        /// IndicaPadrao is a plain bool defaulting to false; LxCondPagtoPadraoStatus is a separate
        /// nullable byte, and the class does not keep the two in step.
        /// </summary>
        public bool IndicaPadrao { get; set; }
        public byte? LxCondPagtoPadraoStatus { get; set; }

        public virtual TbcClienteAtacado IdClienteAtacadoNavigation { get; set; }
        public virtual LnfCondicaoPagamento IdCondicaoPagamentoNavigation { get; set; }
        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual TbcFornecedor IdFornecedorNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaFiltroNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
    }
}
