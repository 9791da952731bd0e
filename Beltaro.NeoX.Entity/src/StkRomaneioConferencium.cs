/*
 * Records one check of a SKU quantity against a StkRomaneio by a named checker. It has a required
 * status byte and an optional comparison status.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_ROMANEIO_CONFERENCIA.
    /// </summary>
    public partial class StkRomaneioConferencium
    {
        public int IdStkRomaneioConferencia { get; set; }
        public DateTime? DataConferencia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdSku { get; set; }
        /// <summary>
        /// IdStkRomaneio pairs with IdStkRomaneioNavigation and IdStkRomaneioCorrecao pairs with
        /// IdStkRomaneioCorrecaoNavigation. Both are optional, so one check row can refer to two
        /// romaneios, to one, or to none.
        /// </summary>
        public long? IdStkRomaneio { get; set; }
        public long? IdStkRomaneioCorrecao { get; set; }
        /// <summary>
        /// A required byte, so it is 0 on a new object until set.
        /// </summary>
        public byte LxStatusConferencia { get; set; }
        public byte? LxStatusConfronto { get; set; }
        public string NomeConferente { get; set; }
        public decimal? QtdeConferencia { get; set; }

        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioCorrecaoNavigation { get; set; }
    }
}
