namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;

public class AddNotaFiscalCommandInput
{
    public class InputData
    {
    }
}
