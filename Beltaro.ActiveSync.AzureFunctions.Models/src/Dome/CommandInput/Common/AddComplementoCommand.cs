/*
 * Binds ten keys, mixing optional codes with one quantity, a nested unit object and five nullable
 * unit values.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddComplementoCommand
    {
        [JsonProperty("responsavelRetencao")]
        public int? ResponsavelRetencao { get; set; }

        [JsonProperty("modeloArrecadacao")]
        public int? ModeloArrecadacao { get; set; }

        [JsonProperty("numeroDocumentoArrecadacao")]
        public string? NumeroDocumentoArrecadacao { get; set; }

        /// <summary>
        /// Plain double, so a payload without quantidadeConvertida gives 0.0, which cannot be told
        /// apart from an explicit 0.
        /// </summary>
        [JsonProperty("quantidadeConvertida")]
        public double QuantidadeConvertida { get; set; }

        /// <summary>
        /// Has no ?, but Newtonsoft still leaves it null when the key is missing, so check for null
        /// before reading its members.
        /// </summary>
        [JsonProperty("unidadeMedidaConversao")]
        public AddUnidadeMedidaConversaoCommand UnidadeMedidaConversao { get; set; }

        [JsonProperty("valorUnitarioConvertido")]
        public double? ValorUnitarioConvertido { get; set; }

        [JsonProperty("valorUnitarioICMSConvertido")]
        public double? ValorUnitarioICMSConvertido { get; set; }

        [JsonProperty("valorUnitarioBaseICMSSTConvertido")]
        public double? ValorUnitarioBaseICMSSTConvertido { get; set; }

        [JsonProperty("valorUnitarioICMSSTConvertido")]
        public double? ValorUnitarioICMSSTConvertido { get; set; }

        [JsonProperty("valorUnitarioFCPSTConvertido")]
        public double? ValorUnitarioFCPSTConvertido { get; set; }
    }
}
