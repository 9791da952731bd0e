/*
 * Keeps a dated price snapshot for a SKU. It is shaped like PrdSkuPreco but has no validity
 * window, markup, factor or flags. PrdSkuProduto, PrdSkuRemarcacao and PrdTabelaPreco each list
 * these rows in a collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_PRECO_HISTORICO.
    /// </summary>
    public partial class PrdSkuPrecoHistorico
    {
        public int IdSkuPrecoHistorico { get; set; }
        public DateTime? DataSkuPreco { get; set; }
        public int IdArtigo { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdLoja { get; set; }
        /// <summary>
        /// Unlike in PrdSkuPreco, IdPrdSkuRemarcacao and IdSkuMenor are non-nullable here, so each
        /// snapshot carries both ids, while the price values below may be null.
        /// </summary>
        public int IdPrdSkuRemarcacao { get; set; }
        public int IdSku { get; set; }
        public int IdSkuMenor { get; set; }
        public int IdTabPreco { get; set; }
        public decimal? LimiteDesconto { get; set; }
        public decimal? Preco { get; set; }
        public decimal? PrecoOriginal { get; set; }

        public virtual PrdArtigo IdArtigoNavigation { get; set; }
        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual LjvLoja IdLojaNavigation { get; set; }
        public virtual PrdSkuRemarcacao IdPrdSkuRemarcacaoNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuMenorNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }
    }
}
