/*
 * Holds one referenced fiscal document with operation, issuer, partner, model, series, subseries,
 * number, issue date and NF-e key.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDocumentosFiscaisReferenciadoCommand
    {
        /// <summary>
        /// Operacao, Emitente and Modelo are plain ints whose meanings are not defined in this
        /// class; a missing key leaves 0 and a null fails deserialization.
        /// </summary>
        [JsonProperty("operacao")]
        public int Operacao { get; set; }

        [JsonProperty("emitente")]
        public int Emitente { get; set; }

        [JsonProperty("parceiro")]
        public AddParceiroCommand Parceiro { get; set; }

        [JsonProperty("modelo")]
        public int Modelo { get; set; }

        [JsonProperty("serie")]
        public string Serie { get; set; }

        [JsonProperty("subserie")]
        public int? Subserie { get; set; }

        [JsonProperty("numeroDocumento")]
        public long NumeroDocumento { get; set; }

        [JsonProperty("dataEmissao")]
        public DateTime DataEmissao { get; set; }

        [JsonProperty("chaveNFe")]
        public string ChaveNFe { get; set; }
    }
}
