/*
 * Holds one SKU-supplier row. Its scalar columns sit beside three object references:
 * TbcFornecedor, PrdSkuProduto and TbcUnidadeMedida. PrdSkuProduto lists these rows in its
 * PrdSkuFornecedores collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_FORNECEDOR.
    /// </summary>
    public partial class PrdSkuFornecedor
    {
        public int IdSkuFornecedor { get; set; }
        /// <summary>
        /// IdSku is nullable while IdFornecedor is not, so a row can exist with no SKU id but
        /// always carries a supplier id, which is 0 if never set.
        /// </summary>
        public int? IdSku { get; set; }
        public int IdFornecedor { get; set; }
        public string DescFornecedor { get; set; }
        public int? DiasEntrega { get; set; }
        public decimal? FatorConversaoFornecedor { get; set; }
        public int IdBeltaro { get; set; }
        public short IdUnidadeMedida { get; set; }
        public bool IndicaFabricante { get; set; }
        public bool IndicaFornecedorPrincipal { get; set; }
        public string ObsFornecedor { get; set; }
        public decimal? QtdeMinCompra { get; set; }
        public string RefFornecedor { get; set; }

        public virtual TbcFornecedor TbcFornecedor { get; set; }
        public virtual PrdSkuProduto PrdSkuProduto { get; set; }
        public virtual TbcUnidadeMedida TbcUnidadeMedida { get; set; }
    }
}
