/*
 * Holds one TbcFilialIestUf row as settable properties, pairing an optional TbcFilial, through the
 * nullable IdFilialPfj, with an IdUf and an InscrEstadual string.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_FILIAL_IEST_UF.
    /// </summary>
    public partial class TbcFilialIestUf
    {
        public int IdFilialIestUf { get; set; }
        public int? IdFilialPfj { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdUf { get; set; }
        public string InscrEstadual { get; set; }

        public virtual TbcFilial IdFilialPfjNavigation { get; set; }
    }
}
