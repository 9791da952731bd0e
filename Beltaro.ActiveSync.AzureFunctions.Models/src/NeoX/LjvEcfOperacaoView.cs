/*
 * One fiscal printer operation: nullable counters Coo, Ccf, Gnf, Cdc, Grg and Crz, an emission
 * time, a cancelled flag, and the printer serial and model through LjvEcf.
 */
using System;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvEcfOperacaoView
    {
        public int? Coo { get; set; }
        public int? Ccf { get; set; }
        public int? Gnf { get; set; }
        public int? Cdc { get; set; }
        public int? Grg { get; set; }
        public int? Crz { get; set; }
        public DateTime DataHoraEmissao { get; set; }
        public bool Cancelado { get; set; }

        public LjvEcfView LjvEcf { get; set; }
    }
}
