/*
 * Links a document key to one event and one links object. Eventos and Links each bind a single
 * nested object, so the JSON must send objects under those keys, not arrays.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDocumentoFiscalEventoCommand
    {
        [JsonProperty("links")]
        public AddLinkCommand Links { get; set; }

        [JsonProperty("chave")]
        public string Chave { get; set; }

        [JsonProperty("eventos")]
        public AddEventoCommand Eventos { get; set; }
    }
}
