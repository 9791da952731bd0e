/*
 * Describes a sector whose StkColetum rows sit in StkColeta. The sector is optionally linked to a
 * StkRomaneio.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_INVENTARIO_SETOR.
    /// </summary>
    public partial class StkInventarioSetor
    {
        public StkInventarioSetor()
        {
            // Starts StkColeta empty, so a new sector can take StkColetum rows without a null
            // check.
            StkColeta = new HashSet<StkColetum>();
        }

        public int IdInventarioSetor { get; set; }
        public string DescSetor { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// This is a long? to match the long id of StkRomaneio. StkColetum uses a non-nullable long
        /// for its own romaneio link.
        /// </summary>
        public long? IdStkRomaneio { get; set; }
        public byte? LxStatusInventarioSetor { get; set; }
        public int? NumeroContagens { get; set; }
        public int? NumeroSetor { get; set; }
        public string ObsSetor { get; set; }

        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }

        public virtual ICollection<StkColetum> StkColeta { get; set; }
    }
}
