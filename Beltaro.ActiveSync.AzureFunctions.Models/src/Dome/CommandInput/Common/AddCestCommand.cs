/*
 * Carries three optional codes typed as strings, so leading zeros in the JSON values survive
 * deserialization.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCestCommand
    {
        [JsonProperty("codigoCEST")]
        public string? CodigoCEST { get; set; }

        [JsonProperty("codigoNCM")]
        public string? CodigoNCM { get; set; }

        [JsonProperty("grupoNCM")]
        public string? GrupoNCM { get; set; }
    }
}
