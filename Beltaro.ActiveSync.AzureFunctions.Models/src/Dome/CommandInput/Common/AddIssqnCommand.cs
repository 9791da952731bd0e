/*
 * Holds the Issqn part of AddImpostoCommand as four nullable doubles: ValorISSQN,
 * BaseCalculoISSQN, AliquotaISSQN and ValorISSRetido. None of them is derived from another here.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIssqnCommand
    {
        [JsonProperty("valorISSQN")]
        public double? ValorISSQN { get; set; }

        [JsonProperty("baseCalculoISSQN")]
        public double? BaseCalculoISSQN { get; set; }

        [JsonProperty("aliquotaISSQN")]
        public double? AliquotaISSQN { get; set; }

        [JsonProperty("valorISSRetido")]
        public double? ValorISSRetido { get; set; }
    }
}
