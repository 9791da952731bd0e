/*
 * Records a processing date, with the time and a description kept as optional strings.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmDataProcessamento
    {
        public int IdBeltaro { get; set; }
        public int IdDataProcessamento { get; set; }
        public DateTime? DataProcessamento { get; set; }
        public string? HoraProcessamento { get; set; }
        public string? DescDataProcessamento { get; set; }
    }
}
