/*
 * Flat variant with no Input wrapper that carries TipoContagem as TipoContagemEnum instead of
 * text.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
public class AddStkRomaneioAjusteCommandInputV1 : AddStkRomaneioAjusteInputData
{
    public TipoContagemEnum TipoContagem { get; set; }
}
