/*
 * One calendar date: Data, the separate Ano, Mes and Dia parts, and a nullable Bissexto. Nothing
 * here keeps the parts in step with Data.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_DATA_VIEW.
    /// </summary>
    public partial class TbcDataView
    {
        public short Ano { get; set; }
        public int? Bissexto { get; set; }
        public DateTime Data { get; set; }
        public short Dia { get; set; }
        public byte Mes { get; set; }
    }
}
