/*
 * Represents one adjustment or benefit detail line, nesting an item detail object and carrying
 * optional ICMS base, rate and amount fields that are stored exactly as received, with no
 * calculation between them.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDetalheCommand
    {
        /// <summary>
        /// Nullable, so a detail without a sequence number deserializes with null rather than 0.
        /// </summary>
        [JsonProperty("numeroSequencia")]
        public int? NumeroSequencia { get; set; }

        [JsonProperty("codigoAjusteBeneficio")]
        public string CodigoAjusteBeneficio { get; set; }

        [JsonProperty("item")]
        public AddItemDetalheCommand Item { get; set; }

        [JsonProperty("baseCalculoICMS")]
        public double? BaseCalculoICMS { get; set; }

        [JsonProperty("aliquotaICMS")]
        public double? AliquotaICMS { get; set; }

        [JsonProperty("valorICMS")]
        public double? ValorICMS { get; set; }

        [JsonProperty("valorOutros")]
        public double? ValorOutros { get; set; }

        [JsonProperty("descricaoComplementar")]
        public string DescricaoComplementar { get; set; }
    }
}
