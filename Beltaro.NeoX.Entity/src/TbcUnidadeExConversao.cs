/*
 * Links a TbcUnidadeMedida to an LcfUnidadeMedidaEx with an optional conversion factor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_UNIDADE_EX_CONVERSAO.
    /// </summary>
    public partial class TbcUnidadeExConversao
    {
        public int IdUnidadeExConversao { get; set; }
        public decimal? FatorConversao { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// The two unit keys differ in width: IdUnidadeMedida is short to match TbcUnidadeMedida,
        /// while IdUnidadeMedidaEx is int.
        /// </summary>
        public short IdUnidadeMedida { get; set; }
        public int IdUnidadeMedidaEx { get; set; }

        public virtual TbcUnidadeMedida IdUnidadeMedidaNavigation { get; set; }
        public virtual LcfUnidadeMedidaEx IdUnidadeMedidaExNavigation { get; set; }
    }
}
