/*
 * Adds location, lot and serial-number detail to one StkRomaneioItem, and that item's
 * StkRomaneioDetalhe reference points back to this row.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_DETALHE.
    /// </summary>
    public partial class StkRomaneioDetalhe
    {
        /// <summary>
        /// Holds the owning item's IdStkRomaneioItem. Because StkRomaneioItem keeps a single
        /// StkRomaneioDetalhe reference, the link is one to one.
        /// </summary>
        public long IdStkRomaneioItem { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Location and lot are both optional.
        /// </summary>
        public int? IdStkLocalizacao { get; set; }
        public int? IdStkLote { get; set; }
        public string NumeroSerie { get; set; }

        public virtual StkLocalizacao IdStkLocalizacaoNavigation { get; set; }
        public virtual StkLote IdStkLoteNavigation { get; set; }
        public virtual StkRomaneioItem IdStkRomaneioItemNavigation { get; set; }
    }
}
