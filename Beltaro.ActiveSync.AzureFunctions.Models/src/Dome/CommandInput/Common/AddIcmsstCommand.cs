/*
 * Collects ICMS-ST and FCP-ST values for an entry as nullable doubles: bases, amounts, the markup
 * and ST rates, the non-taxed portion, and the retained FCP-ST base, percentage and amount.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIcmsstCommand
    {
        [JsonProperty("valorBaseICMSST")]
        public double? ValorBaseICMSST { get; set; }

        [JsonProperty("valorICMSST")]
        public double? ValorICMSST { get; set; }

        /// <summary>
        /// The keys valorICMSSTNaoTributado here and valorNaoTributadoICMSST below bind two
        /// independent properties, so a value sent under one does not fill the other.
        /// </summary>
        [JsonProperty("valorICMSSTNaoTributado")]
        public double? ValorICMSSTNaoTributado { get; set; }

        [JsonProperty("valorFCPST")]
        public double? ValorFCPST { get; set; }

        /// <summary>
        /// In the same way, valorFCPSTRetido and valorRetidoFCPST are separate keys, with nothing
        /// linking the two properties.
        /// </summary>
        [JsonProperty("valorFCPSTRetido")]
        public double? ValorFCPSTRetido { get; set; }

        [JsonProperty("baseCalculoICMSST")]
        public double? BaseCalculoICMSST { get; set; }

        [JsonProperty("aliquotaMarkup")]
        public double? AliquotaMarkup { get; set; }

        [JsonProperty("aliquotaICMSST")]
        public double? AliquotaICMSST { get; set; }

        [JsonProperty("valorNaoTributadoICMSST")]
        public double? ValorNaoTributadoICMSST { get; set; }

        [JsonProperty("baseCalculoFCPST")]
        public double? BaseCalculoFCPST { get; set; }

        [JsonProperty("percentualFCPST")]
        public double? PercentualFCPST { get; set; }

        [JsonProperty("baseCalculoRetidoFCPST")]
        public double? BaseCalculoRetidoFCPST { get; set; }

        [JsonProperty("percentualRetidoFCPST")]
        public double? PercentualRetidoFCPST { get; set; }

        [JsonProperty("valorRetidoFCPST")]
        public double? ValorRetidoFCPST { get; set; }
    }
}
