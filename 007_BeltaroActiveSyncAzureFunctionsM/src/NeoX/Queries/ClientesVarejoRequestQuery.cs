namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class ClientesVarejoRequestQuery
{
    public class Item
    {
    }
}
