/*
 * Describes one invoice under a transport document for Newtonsoft.Json, with amounts and
 * quantities as plain values and four nested company blocks for sender, recipient, pickup and
 * delivery.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    /// <summary>
    /// Invoice carried under a transport document, with the companies at each end of the route.
    /// </summary>
    public class AddNotasFiscaisConhecimentoTransporteCommand
    {
        /// <summary>
        /// Non-nullable, unlike the optional transport type of the pickup and delivery command, so
        /// a missing key deserializes to 0.
        /// </summary>
        [JsonProperty("tipoTransporte")]
        public int TipoTransporte { get; set; }

        [JsonProperty("modelo")]
        public string? Modelo { get; set; }

        [JsonProperty("serie")]
        public string? Serie { get; set; }

        [JsonProperty("numero")]
        public long Numero { get; set; }

        /// <summary>
        /// A missing key leaves DateTime.MinValue here rather than null.
        /// </summary>
        [JsonProperty("dataEmissao")]
        public DateTime DataEmissao { get; set; }

        /// <summary>
        /// Money and weights are double, so a value such as 0.1 is held as a binary approximation.
        /// </summary>
        [JsonProperty("valorTotal")]
        public double ValorTotal { get; set; }

        [JsonProperty("valorMercadoria")]
        public double ValorMercadoria { get; set; }

        [JsonProperty("quantidadeVolumes")]
        public int QuantidadeVolumes { get; set; }

        [JsonProperty("pesoBruto")]
        public double PesoBruto { get; set; }

        [JsonProperty("pesoLiquido")]
        public double PesoLiquido { get; set; }

        [JsonProperty("despacho")]
        public string? Despacho { get; set; }

        /// <summary>
        /// The four company blocks carry no nullable annotation, but they are still null when their
        /// keys are absent from the JSON.
        /// </summary>
        [JsonProperty("remetente")]
        public AddConhecimentoTransporteNotaFiscalEmpresa Remetente { get; set; }

        [JsonProperty("destinatario")]
        public AddConhecimentoTransporteNotaFiscalEmpresa Destinatario { get; set; }

        [JsonProperty("coleta")]
        public AddConhecimentoTransporteNotaFiscalEmpresa Coleta { get; set; }

        [JsonProperty("entrega")]
        public AddConhecimentoTransporteNotaFiscalEmpresa Entrega { get; set; }
    }
}
