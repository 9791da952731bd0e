/*
 * Stores a price, an original price and an optional discount limit per price table for one
 * PrdRemarcacao, with references to PrdRemarcacao and PrdTabelaPreco; none of its columns is a SKU
 * id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_PRECO_STK.
    /// </summary>
    public partial class PrdSkuPrecoStk
    {
        public int IdPrdSkuPrecoStk { get; set; }
        public int IdBeltaro { get; set; }
        public int IdRemarcacao { get; set; }
        public int IdTabPreco { get; set; }
        /// <summary>
        /// Only LimiteDesconto is nullable; Preco and PrecoOriginal read 0 when not set.
        /// </summary>
        public decimal? LimiteDesconto { get; set; }
        public decimal Preco { get; set; }
        public decimal PrecoOriginal { get; set; }

        public virtual PrdRemarcacao IdRemarcacaoNavigation { get; set; }
        public virtual PrdTabelaPreco IdTabPrecoNavigation { get; set; }
    }
}
