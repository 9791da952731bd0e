/*
 * Holds the amounts for the Inss part of AddImpostoCommand, all as nullable doubles. A null means
 * the key was absent or null in the JSON, which keeps it apart from an explicit 0. Under default
 * serializer settings a null is written back as JSON null rather than dropped.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddInssCommand
    {
        [JsonProperty("valorINSS")]
        public double? ValorINSS { get; set; }

        [JsonProperty("valorINSSDevido")]
        public double? ValorINSSDevido { get; set; }

        [JsonProperty("baseCalculoINSS")]
        public double? BaseCalculoINSS { get; set; }

        [JsonProperty("aliquotaINSS")]
        public double? AliquotaINSS { get; set; }

        [JsonProperty("valorSubcontratadosINSS")]
        public double? ValorSubcontratadosINSS { get; set; }

        [JsonProperty("valorJuizoINSS")]
        public double? ValorJuizoINSS { get; set; }

        [JsonProperty("valorAdicional")]
        public double? ValorAdicional { get; set; }

        [JsonProperty("valorAdicionalJuizo")]
        public double? ValorAdicionalJuizo { get; set; }

        /// <summary>
        /// The three ValorServicosAtivoAposentado fields differ only by the 15, 20 and 25 in their
        /// names and JSON keys, and each maps on its own.
        /// </summary>
        [JsonProperty("valorServicosAtivoAposentado15Anos")]
        public double? ValorServicosAtivoAposentado15Anos { get; set; }

        [JsonProperty("valorServicosAtivoAposentado20Anos")]
        public double? ValorServicosAtivoAposentado20Anos { get; set; }

        [JsonProperty("valorServicosAtivoAposentado25Anos")]
        public double? ValorServicosAtivoAposentado25Anos { get; set; }
    }
}
