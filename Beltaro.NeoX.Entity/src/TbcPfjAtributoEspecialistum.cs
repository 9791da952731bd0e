/*
 * Holds one row of up to ten optional attribute ids for a TbcPfj, reached through the required
 * IdPfj, along with a second int IdPfjChaveSk and an optional UidTabela Guid.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_PFJ_ATRIBUTO_ESPECIALISTA.
    /// </summary>
    public partial class TbcPfjAtributoEspecialistum
    {
        public int IdPfj { get; set; }
        public int IdPfjChaveSk { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Ten fixed slots rather than a collection: an unused slot is null, and an eleventh value
        /// would need a new property.
        /// </summary>
        public int? IdPfjAtributo01 { get; set; }
        public int? IdPfjAtributo02 { get; set; }
        public int? IdPfjAtributo03 { get; set; }
        public int? IdPfjAtributo04 { get; set; }
        public int? IdPfjAtributo05 { get; set; }
        public int? IdPfjAtributo06 { get; set; }
        public int? IdPfjAtributo07 { get; set; }
        public int? IdPfjAtributo08 { get; set; }
        public int? IdPfjAtributo09 { get; set; }
        public int? IdPfjAtributo10 { get; set; }
        public Guid? UidTabela { get; set; }

        public virtual TbcPfj IdPfjNavigation { get; set; }
    }
}
