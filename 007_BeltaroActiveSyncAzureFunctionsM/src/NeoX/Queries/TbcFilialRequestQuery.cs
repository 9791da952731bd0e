namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class TbcFilialRequestQuery
{
    public class Item
    {
    }
}
