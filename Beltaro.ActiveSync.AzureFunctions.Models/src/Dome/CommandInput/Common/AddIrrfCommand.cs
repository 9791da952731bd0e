/*
 * Wraps a single nullable ValorIRRF amount, which stays null when absent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIrrfCommand
    {
        [JsonProperty("valorIRRF")]
        public double? ValorIRRF { get; set; }
    }
}
