/*
 * Change record for an exit fiscal note: the overridden ID returns ID_NOTA_FISCAL_SAIDA, widened
 * from int to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class NotaFiscalSaidaChange : LoteIntegracao
    {
        public int ID_NOTA_FISCAL_SAIDA { get; set; }
        public override long ID { get => ID_NOTA_FISCAL_SAIDA; }
    }
}
