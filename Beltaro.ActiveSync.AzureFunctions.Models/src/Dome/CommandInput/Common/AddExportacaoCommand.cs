/*
 * Holds optional export details: the shipping country as an IBGE code, the shipping state as an
 * int, and free-text loading and dispatch places. Every field accepts null or absence in the JSON.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddExportacaoCommand
    {
        [JsonProperty("paisEmbarqueCodigoIBGE")]
        public int? PaisEmbarqueCodigoIBGE { get; set; }

        [JsonProperty("estadoEmbarque")]
        public int? EstadoEmbarque { get; set; }

        [JsonProperty("localEmbarque")]
        public string LocalEmbarque { get; set; }

        [JsonProperty("localDespacho")]
        public string LocalDespacho { get; set; }
    }
}
