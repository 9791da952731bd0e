namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    /// <summary>
    /// Country codes of the IBGE/BACEN table, as the partner and carrier commands carry them.
    /// </summary>
    public static class DomePaisCodigoIBGE
    {
        public const int BRASIL = 1058;
    }
}
