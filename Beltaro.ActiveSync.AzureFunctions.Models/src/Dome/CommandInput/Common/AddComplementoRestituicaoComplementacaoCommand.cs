/*
 * Six members, all nullable: two int? codes and four double? unit values. None of them has a
 * non-null default, so deserializing an empty JSON object {} leaves every property null, and a
 * reader must handle null before doing arithmetic.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddComplementoRestituicaoComplementacaoCommand
    {
        [JsonProperty("motivoRestituicaoComplementacaoICMS")]
        public int? MotivoRestituicaoComplementacaoICMS { get; set; }

        [JsonProperty("motivoRessarcimento")]
        public int? MotivoRessarcimento { get; set; }

        [JsonProperty("valorUnitarioICMSST")]
        public double? ValorUnitarioICMSST { get; set; }

        [JsonProperty("valorUnitarioFCP")]
        public double? ValorUnitarioFCP { get; set; }

        [JsonProperty("valorUnitarioICMSSTComplementar")]
        public double? ValorUnitarioICMSSTComplementar { get; set; }

        [JsonProperty("valorUnitarioFCPSTComplementar")]
        public double? ValorUnitarioFCPSTComplementar { get; set; }
    }
}
