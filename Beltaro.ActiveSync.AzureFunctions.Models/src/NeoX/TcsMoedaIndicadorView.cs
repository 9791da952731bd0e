/*
 * Gives a currency indicator's code and the currency name as strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TcsMoedaIndicadorView
    {
        public string SiglaMoedaIndicador { get; set; }
        public string NomeMoeda { get; set; }
    }
}
