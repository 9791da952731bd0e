/*
 * Input for a stock romaneio adjustment, wrapped in Input, whose nested InputData carries
 * TipoContagem as free text.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.Romaneio;
public class AddStkRomaneioAjusteCommandInput
{
    public InputData Input { get; set; }

    public class InputData : AddStkRomaneioAjusteInputData
    {
        public string TipoContagem { get; set; }
    }
}
