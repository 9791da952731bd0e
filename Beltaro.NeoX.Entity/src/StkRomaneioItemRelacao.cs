/*
 * Joins an item and a related StkRomaneioItem with a quantity and an optional
 * StkRomaneioNfRelacionadum. All three link ids are nullable, so a row may leave any side unset.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_ITEM_RELACAO.
    /// </summary>
    public partial class StkRomaneioItemRelacao
    {
        public int IdRomaneioItemRelacao { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdRomaneioNfRelacionada { get; set; }
        public long? IdStkRomaneioItem { get; set; }
        public long? IdStkRomaneioItemRelacionado { get; set; }
        /// <summary>
        /// A nullable quantity that belongs to this link; it is separate from the item's own
        /// QtdeRomaneioItem.
        /// </summary>
        public decimal? QtdeRomaneioItem { get; set; }

        public virtual StkRomaneioNfRelacionadum IdRomaneioNfRelacionadaNavigation { get; set; }
        public virtual StkRomaneioItem IdStkRomaneioItemNavigation { get; set; }
        public virtual StkRomaneioItem IdStkRomaneioItemRelacionadoNavigation { get; set; }
    }
}
