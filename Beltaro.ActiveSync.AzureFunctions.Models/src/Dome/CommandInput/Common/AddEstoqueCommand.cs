/*
 * Carries optional average ICMS-ST base, ICMS-ST and FCP-ST values for stock, each a nullable
 * double that may be omitted or null in the JSON.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddEstoqueCommand
    {
        [JsonProperty("valorMedioBaseICMSST")]
        public double? ValorMedioBaseICMSST { get; set; }

        [JsonProperty("valorMedioICMSST")]
        public double? ValorMedioICMSST { get; set; }

        [JsonProperty("valorMedioFCPST")]
        public double? ValorMedioFCPST { get; set; }
    }
}
