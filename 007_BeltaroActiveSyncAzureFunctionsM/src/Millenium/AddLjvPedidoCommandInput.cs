namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;

public class AddLjvPedidoCommandInput
{
    public class InputData
    {
    }

    public class AddLjvPedidoEnderecoCommand
    {
    }
}
