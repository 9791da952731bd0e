/*
 * Change record for an entry fiscal note: the overridden ID returns ID_NOTA_FISCAL_ENTRADA,
 * already a long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class NotaFiscalEntradaChange : LoteIntegracao
    {
        public long ID_NOTA_FISCAL_ENTRADA { get; set; }
        public override long ID { get => ID_NOTA_FISCAL_ENTRADA; }
    }
}
