namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

public class StkRomaneioAjusteItemInventarioView
{
}
