/*
 * Stores a LimiteDesconto value keyed by SKU and price table, with an optional filial id.
 * PrdSkuProduto and PrdTabelaPreco each list these rows in a collection named
 * PrdSkuLimiteDescontos.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_LIMITE_DESCONTO.
    /// </summary>
    public partial class PrdSkuLimiteDesconto
    {
        public int IdPrdSkuLimiteDesconto { get; set; }
        public int? IdFilialPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        public int IdTabPreco { get; set; }
        /// <summary>
        /// Null here differs from 0: a row can exist with no limit value at all.
        /// </summary>
        public decimal? LimiteDesconto { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }
    }
}
