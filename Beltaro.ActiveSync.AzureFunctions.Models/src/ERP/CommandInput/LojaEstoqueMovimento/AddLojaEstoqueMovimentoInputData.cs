/*
 * Holds the optional AddLojaNotaFiscalCommand reached through
 * AddLojaEstoqueMovimentoCommandInput.Input; the property is virtual, so derived types may
 * override it.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using System.Diagnostics.CodeAnalysis;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaEstoqueMovimento
{
    public class AddLojaEstoqueMovimentoInputData
    {
        public virtual AddLojaNotaFiscalCommand? LojaNotaFiscal { get; set; }
    }
}
