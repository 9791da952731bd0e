/*
 * Maps three JSON keys and only descricao is marked optional, yet when their keys are absent
 * tipoArma still reads as 0 and numeroSerieFabricacao as null.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddArmaCommand
    {
        [JsonProperty("tipoArma")]
        public int TipoArma { get; set; }

        [JsonProperty("numeroSerieFabricacao")]
        public string NumeroSerieFabricacao { get; set; }

        [JsonProperty("descricao")]
        public string? Descricao { get; set; }
    }
}
