/*
 * Holds the II base, rate and amount plus an IOF amount as nullable doubles, passed through with
 * no calculation linking base, rate and amount.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIiCommand
    {
        [JsonProperty("baseCalculoII")]
        public double? BaseCalculoII { get; set; }

        [JsonProperty("aliquotaII")]
        public double? AliquotaII { get; set; }

        [JsonProperty("valorII")]
        public double? ValorII { get; set; }

        [JsonProperty("valorIOF")]
        public double? ValorIOF { get; set; }
    }
}
