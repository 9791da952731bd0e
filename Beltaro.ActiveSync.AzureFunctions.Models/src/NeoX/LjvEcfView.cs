/*
 * Fiscal printer identified by serial number and model, both strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvEcfView
    {
        public string NumeroSerie { get; set; }
        public string Modelo { get; set; }
    }
}
