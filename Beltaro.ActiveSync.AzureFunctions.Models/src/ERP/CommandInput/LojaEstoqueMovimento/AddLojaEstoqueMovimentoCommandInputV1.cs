/*
 * The V1 shape carries AddLojaNotaFiscalCommandV1 directly, without the Input wrapper that the
 * non-V1 command uses.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaEstoqueMovimento
{
    public class AddLojaEstoqueMovimentoCommandInputV1
    {
        public virtual AddLojaNotaFiscalCommandV1 LojaNotaFiscal { get; set; }
    }
}
