/*
 * Change record for an SKU EPC: the overridden ID returns ID_PRD_SKU_EPC, widened to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class PrdSkuEpcChange : LoteIntegracao
    {
        public int ID_PRD_SKU_EPC { get; set; }
        public override long ID { get => ID_PRD_SKU_EPC; }
    }
}
