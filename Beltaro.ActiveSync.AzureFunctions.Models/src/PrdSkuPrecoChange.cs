/*
 * Change record for an SKU price: the overridden ID returns ID_SKU_PRECO, widened to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class PrdSkuPrecoChange : LoteIntegracao
    {
        public int ID_SKU_PRECO { get; set; }
        public override long ID { get => ID_SKU_PRECO; }
    }
}
