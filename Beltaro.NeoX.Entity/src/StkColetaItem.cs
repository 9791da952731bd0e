/*
 * Describes one item of a StkColetum: a SKU with a counted quantity and a status, plus an optional
 * detail row.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_COLETA_ITEM.
    /// </summary>
    public partial class StkColetaItem
    {
        public int IdColetaItem { get; set; }
        public int? IdColeta { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        /// <summary>
        /// Nullable byte, so the status holds 0 to 255 or null, and null stays distinct from 0.
        /// </summary>
        public byte? LxStatusColetaItem { get; set; }
        public decimal? QtdeColetada { get; set; }

        public virtual StkColetum IdColetaNavigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }

        /// <summary>
        /// A single reference, not a collection, and no constructor sets it, so it is null until
        /// assigned. StkColetaItemDetalhe points back through IdColetaItemNavigation.
        /// </summary>
        public virtual StkColetaItemDetalhe StkColetaItemDetalhe { get; set; }
    }
}
