/*
 * Pairs an optional ICMS relief amount with its reason text; both may be null or absent in the
 * JSON.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDesoneradoCommand
    {
        [JsonProperty("valorDesoneradoICMS")]
        public double? ValorDesoneradoICMS { get; set; }

        [JsonProperty("motivoDesoneradoICMS")]
        public string MotivoDesoneradoICMS { get; set; }
    }
}
