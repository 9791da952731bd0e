/*
 * Heads a StkColetum whose items sit in StkColetaItems. It links optionally to a
 * StkInventarioSetor and always to a StkRomaneio id.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_STK.STK_COLETA.
    /// </summary>
    public partial class StkColetum
    {
        /// <summary>
        /// Starts StkColetaItems as an empty HashSet, so items can be added to a new instance
        /// without a null check.
        /// </summary>
        public StkColetum()
        {
            StkColetaItems = new HashSet<StkColetaItem>();
        }

        public int IdColeta { get; set; }
        public DateTime? DataColeta { get; set; }
        public string DescColeta { get; set; }
        public short IdDocumentoTipo { get; set; }
        public int? IdInventarioSetor { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// This id is a long, matching StkRomaneio.IdStkRomaneio. It is not nullable, so it reads 0
        /// when never set instead of null.
        /// </summary>
        public long IdStkRomaneio { get; set; }
        public byte? LxStatusColeta { get; set; }
        public string NomeResponsavel { get; set; }
        public int? NumeroColeta { get; set; }
        public string ObsColeta { get; set; }

        public virtual StkInventarioSetor IdInventarioSetorNavigation { get; set; }
        public virtual StkRomaneio IdStkRomaneioNavigation { get; set; }

        public virtual ICollection<StkColetaItem> StkColetaItems { get; set; }
    }
}
