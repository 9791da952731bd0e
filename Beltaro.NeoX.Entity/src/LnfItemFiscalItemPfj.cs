/*
 * Maps one PrdItemFiscal to a TbcPfj with that party's own item code and description; both keys
 * are required ints alongside virtual navigations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_ITEM_FISCAL_ITEM_PFJ.
    /// </summary>
    public partial class LnfItemFiscalItemPfj
    {
        public int IdItemFiscalItemPfj { get; set; }
        public string CodItemPjf { get; set; }
        public string DescItemPfj { get; set; }
        public int IdItemFiscal { get; set; }
        public int IdBeltaro { get; set; }
        public int IdPfj { get; set; }

        public virtual PrdItemFiscal IdItemFiscalNavigation { get; set; }
        public virtual TbcPfj IdPfjNavigation { get; set; }
    }
}
