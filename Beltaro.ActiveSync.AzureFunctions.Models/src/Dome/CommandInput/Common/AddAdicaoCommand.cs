/*
 * Every property here is nullable, so each key the JSON omits stays null instead of taking a
 * default value. Fabricante nests a further AddFabricanteCommand object, which is read in the same
 * deserialization pass.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddAdicaoCommand
    {
        [JsonProperty("numeroAdicao")]
        public string? NumeroAdicao { get; set; }

        [JsonProperty("numeroSequencia")]
        public int? NumeroSequencia { get; set; }

        [JsonProperty("fabricante")]
        public AddFabricanteCommand? Fabricante { get; set; }

        [JsonProperty("valorDesconto")]
        public double? ValorDesconto { get; set; }

        [JsonProperty("viaTransporte")]
        public int? ViaTransporte { get; set; }

        [JsonProperty("valorAdicionalFrete")]
        public double? ValorAdicionalFrete { get; set; }

        [JsonProperty("tipoIntermediario")]
        public int? TipoIntermediario { get; set; }
    }
}
