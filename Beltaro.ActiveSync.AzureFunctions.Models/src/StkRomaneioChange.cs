/*
 * Change record whose overridden ID returns ID_STK_ROMANEIO, held here already as a long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class StkRomaneioChange : LoteIntegracao
    {
        public long ID_STK_ROMANEIO { get; set; }
        public override long ID { get => ID_STK_ROMANEIO; }
    }
}
