/*
 * Records one event by name, origin, description and timestamp, bound as the single object under
 * AddDocumentoFiscalEventoCommand.Eventos. DataHora is non-nullable, so an absent key leaves
 * DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddEventoCommand
    {
        [JsonProperty("nome")]
        public string Nome { get; set; }

        [JsonProperty("origem")]
        public string Origem { get; set; }

        [JsonProperty("descricao")]
        public string Descricao { get; set; }

        [JsonProperty("dataHora")]
        public DateTime DataHora { get; set; }
    }
}
