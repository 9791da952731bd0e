/*
 * Records a conversion factor from one TbcUnidadeMedida to another, optionally limited to one SKU,
 * with a flag marking it as the default.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_UNIDADE_MEDIDA_CONVERSAO.
    /// </summary>
    public partial class TbcUnidadeMedidaConversao
    {
        public short IdUnidadeDe { get; set; }
        public short IdUnidadePara { get; set; }
        public int IdUnidadeMedidaConversao { get; set; }
        public decimal FatorConversao { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// This is nullable, so a conversion may carry no SKU; when set, IdSkuNavigation gives the
        /// PrdSkuProduto.
        /// </summary>
        public int? IdSku { get; set; }
        public bool IndicaPadrao { get; set; }

        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual TbcUnidadeMedida IdUnidadeDeNavigation { get; set; }
        public virtual TbcUnidadeMedida IdUnidadeParaNavigation { get; set; }
    }
}
