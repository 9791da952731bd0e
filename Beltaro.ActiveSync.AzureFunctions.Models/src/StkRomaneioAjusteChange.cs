/*
 * Adjustment change record: the overridden ID returns ID_STK_ROMANEIO, held here as an int and
 * widened to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class StkRomaneioAjusteChange : LoteIntegracao
    {
        public int ID_STK_ROMANEIO { get; set; }
        public override long ID { get => ID_STK_ROMANEIO; }
    }
}
