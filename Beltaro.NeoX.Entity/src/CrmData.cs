/*
 * Represents one calendar day split into year, month and day, with optional fields for a 4-5-4
 * calendar.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmData
    {
        public int IdBeltaro { get; set; }
        public int IdCrmDatas { get; set; }
        public DateTime Data { get; set; }
        public short Ano { get; set; }
        public byte Mes { get; set; }
        public short Dia { get; set; }
        /// <summary>
        /// The 4-5-4 fields are nullable, so a day can exist without them being filled in.
        /// </summary>
        public int? Semana454 { get; set; }
        public int? Mes454 { get; set; }
        public int? Ano454 { get; set; }
        public int? DiaDoAno454 { get; set; }
        public int? AnoSemana454 { get; set; }
    }
}
