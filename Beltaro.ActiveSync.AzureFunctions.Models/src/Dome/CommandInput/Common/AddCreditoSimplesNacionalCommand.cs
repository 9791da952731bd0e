/*
 * Three nullable doubles taken exactly as sent; nothing here derives valorICMS from
 * baseCalculoICMS and aliquotaICMS or checks that they agree.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCreditoSimplesNacionalCommand
    {
        [JsonProperty("baseCalculoICMS")]
        public double? BaseCalculoICMS { get; set; }

        [JsonProperty("aliquotaICMS")]
        public double? AliquotaICMS { get; set; }

        [JsonProperty("valorICMS")]
        public double? ValorICMS { get; set; }
    }
}
