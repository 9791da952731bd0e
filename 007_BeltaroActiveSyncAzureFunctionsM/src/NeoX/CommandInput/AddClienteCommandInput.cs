namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;

public class AddClienteCommandInput
{
    public class InputData
    {
    }
}
