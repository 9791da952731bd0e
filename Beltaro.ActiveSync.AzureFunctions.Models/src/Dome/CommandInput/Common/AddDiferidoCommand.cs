/*
 * Holds the deferred ICMS rate, deferred amount and operation amount as optional doubles, bound
 * under AddIcmsCommand.Diferido and copied without any calculation.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDiferidoCommand
    {
        [JsonProperty("aliquotaDiferidoICMS")]
        public double? AliquotaDiferidoICMS { get; set; }

        [JsonProperty("valorDiferidoICMS")]
        public double? ValorDiferidoICMS { get; set; }

        [JsonProperty("valorOperacaoICMS")]
        public double? ValorOperacaoICMS { get; set; }
    }
}
