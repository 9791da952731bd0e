/*
 * Carries the DIFAL breakdown of an ICMS entry, bound under AddIcmsCommand.Difal; values pass
 * through unchanged, and nothing here enforces a relation between base, rate and amount.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDifalCommand
    {
        [JsonProperty("valorBaseICMSDIFAL")]
        public double? ValorBaseICMSDIFAL { get; set; }

        [JsonProperty("aliquotaDestinoICMS")]
        public double? AliquotaDestinoICMS { get; set; }

        [JsonProperty("aliquotaICMSDIFAL")]
        public double? AliquotaICMSDIFAL { get; set; }

        [JsonProperty("valorICMSDIFAL")]
        public double? ValorICMSDIFAL { get; set; }

        /// <summary>
        /// Unlike its sibling fields this is a non-nullable int, so a missing key yields 0 and a
        /// JSON null fails deserialization.
        /// </summary>
        [JsonProperty("percentualPartilha")]
        public int PercentualPartilha { get; set; }  

        [JsonProperty("valorDestinoICMS")]
        public double? ValorDestinoICMS { get; set; }

        [JsonProperty("valorOrigemICMS")]
        public double? ValorOrigemICMS { get; set; }

        [JsonProperty("percentualFCP")]
        public double? PercentualFCP { get; set; }

        [JsonProperty("valorICMSFCP")]
        public double? ValorICMSFCP { get; set; }
    }
}
