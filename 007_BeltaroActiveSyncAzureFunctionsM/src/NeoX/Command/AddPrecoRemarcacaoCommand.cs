namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;

public class AddPrecoRemarcacaoCommand
{
}
