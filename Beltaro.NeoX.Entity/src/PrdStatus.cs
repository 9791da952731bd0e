/*
 * Defines a status with a short id, a description and an optional code, and collects the PrdArtigo
 * rows that use it in a collection the constructor sets to an empty HashSet.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_STATUS.
    /// </summary>
    public partial class PrdStatus
    {
        public PrdStatus()
        {
            PrdArtigos = new HashSet<PrdArtigo>();
        }

        /// <summary>
        /// IdStatus is a short, so ids cannot exceed 32767.
        /// </summary>
        public short IdStatus { get; set; }
        public string DescStatus { get; set; }
        public int IdBeltaro { get; set; }
        public byte? LxStatus { get; set; }
        public string CodStatusErpBeltaro { get; set; }

        public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }
    }
}
