/*
 * Store fiscal-note command that adds a FornecedorCommand supplier, null until set, to the members
 * of AddLojaNotaFiscalCommand.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class LojaNotaFiscalCommand : AddLojaNotaFiscalCommand
{

    public virtual FornecedorCommand FornecedorCommand { get; set; }
}
