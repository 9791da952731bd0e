/*
 * Describes a referenced collection document with beneficiary state, due and payment dates,
 * number, authentication code and amount.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDocumentosArrecadacaoReferenciadoCommand
    {
        [JsonProperty("modeloDocumento")]
        public int? ModeloDocumento { get; set; }

        [JsonProperty("estadoBeneficiario")]
        public int EstadoBeneficiario { get; set; }

        /// <summary>
        /// Both dates are non-nullable DateTime, so the JSON must supply them: missing keys become
        /// DateTime.MinValue and nulls fail deserialization.
        /// </summary>
        [JsonProperty("dataVencimento")]
        public DateTime DataVencimento { get; set; }

        [JsonProperty("dataPagamento")]
        public DateTime DataPagamento { get; set; }

        [JsonProperty("numeroDocumento")]
        public string NumeroDocumento { get; set; }

        [JsonProperty("codigoAutenticacao")]
        public string CodigoAutenticacao { get; set; }

        [JsonProperty("valorDocumento")]
        public double? ValorDocumento { get; set; }
    }
}
