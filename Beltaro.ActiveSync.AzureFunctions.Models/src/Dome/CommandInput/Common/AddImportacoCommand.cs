/*
 * Describes one import declaration record: sequence, DI number and date, clearance date and state,
 * landing place, intermediary CNPJ, drawback act, and nested exporter and addition objects.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddImportacoCommand
    {
        [JsonProperty("numeroSequencia")]
        public int NumeroSequencia { get; set; }

        [JsonProperty("numeroDI")]
        public string NumeroDI { get; set; }

        [JsonProperty("localDesembarque")]
        public string LocalDesembarque { get; set; }

        [JsonProperty("cnpjIntermediario")]
        public string CnpjIntermediario { get; set; }

        [JsonProperty("atoDrawback")]
        public string AtoDrawback { get; set; }

        /// <summary>
        /// DataDI, DataDesembaraco, UfDesembaraco and NumeroSequencia are non-nullable, so each
        /// needs a value in the JSON: absent keys leave DateTime.MinValue or 0, and nulls fail
        /// deserialization.
        /// </summary>
        [JsonProperty("dataDI")]
        public DateTime DataDI { get; set; }

        [JsonProperty("dataDesembaraco")]
        public DateTime DataDesembaraco { get; set; }

        [JsonProperty("ufDesembaraco")]
        public int UfDesembaraco { get; set; }

        [JsonProperty("exportador")]
        public AddExportadorCommand Exportador { get; set; }

        [JsonProperty("adicao")]
        public AddAdicaoCommand Adicao { get; set; }
    }
}
