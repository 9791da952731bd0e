/*
 * Change record for a stock balance: the overridden ID returns ID_STK_SALDO_SKU, widened to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class StkEstoqueChange : LoteIntegracao
    {
        public int ID_STK_SALDO_SKU { get; set; }
        public override long ID { get => ID_STK_SALDO_SKU; }
    }
}
