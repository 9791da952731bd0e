/*
 * Describes one romaneio: identifier, optional date, integer status and two nested command
 * objects.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{

    public class StkRomaneioCommand
    {
        public long IdStkRomaneio { get; set; }
        /// <summary>
        /// Nullable so an absent date is null, not DateTime.MinValue.
        /// </summary>
        public DateTime? DataStkMov { get; set; }
        public int LxStatusRomaneio { get; set; }
        public LcfOperacaoFinalidadeCommand LcfOperacaoFinalidades { get; set; }
        public StkRomaneioAjustesCommand StkRomaneioAjus { get; set; }
    }
}
