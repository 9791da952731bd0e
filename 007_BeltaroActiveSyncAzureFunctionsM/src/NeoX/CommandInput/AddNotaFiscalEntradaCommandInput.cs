namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;

public class AddNotaFiscalEntradaCommandInput
{
    public class InputData
    {
    }
}
