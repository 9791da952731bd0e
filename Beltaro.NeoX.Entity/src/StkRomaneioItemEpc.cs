/*
 * Links one StkRomaneioItem to one PrdSkuEpc through required long ids, which lets a romaneio line
 * list many EPC rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_ITEM_EPC.
    /// </summary>
    public partial class StkRomaneioItemEpc
    {
        public long IdStkRomaneioItemEpc { get; set; }
        public int IdBeltaro { get; set; }
        public long IdStkRomaneioItem { get; set; }
        public long IdPrdSkuEpc { get; set; }

        public virtual StkRomaneioItem StkRomaneioItem { get; set; }
        public virtual PrdSkuEpc PrdSkuEpc { get; set; }
    }
}
