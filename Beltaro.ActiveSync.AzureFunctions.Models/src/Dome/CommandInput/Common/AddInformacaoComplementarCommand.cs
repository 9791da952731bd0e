/*
 * Codigo, Descricao and an optional Tipo number, nested under InformacaoComplementar; Tipo stays
 * null when absent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddInformacaoComplementarCommand
    {

        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("descricao")]
        public string Descricao { get; set; }

        [JsonProperty("tipo")]
        public int? Tipo { get; set; }
    }
}
