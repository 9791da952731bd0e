/*
 * Three strings, Href, Rel and Metodo, mapped to the JSON keys href, rel and metodo; each stays
 * null until assigned.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddLinkCommand
    {
        [JsonProperty("href")]
        public string Href { get; set; }

        [JsonProperty("rel")]
        public string Rel { get; set; }

        [JsonProperty("metodo")]
        public string Metodo { get; set; }
    }
}
