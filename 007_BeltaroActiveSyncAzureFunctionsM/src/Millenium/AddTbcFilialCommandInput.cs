namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;

public class AddTbcFilialCommandInput
{
}
