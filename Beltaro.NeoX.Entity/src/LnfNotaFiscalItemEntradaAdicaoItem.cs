/*
 * Joins one LnfNotaFiscalItemEntrada to one LnfDiAdicaoItem by holding both key values, with a
 * navigation reference for each side.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_ADICAO_ITEM.
    /// </summary>
    public partial class LnfNotaFiscalItemEntradaAdicaoItem
    {
        /// <summary>
        /// A non-nullable long, so the link to the item cannot be left null.
        /// </summary>
        public long IdNotaFiscalItemEntrada { get; set; }
        public int IdDiAdicaoItem { get; set; }
        public int IdBeltaro { get; set; }

        public virtual LnfDiAdicaoItem IdDiAdicaoItemNavigation { get; set; }
        public virtual LnfNotaFiscalItemEntrada IdNotaFiscalItemEntradaNavigation { get; set; }
    }
}
