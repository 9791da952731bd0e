/*
 * Identifies a withholding-related document by model, key, series, number, partner, sequence and
 * issue date. Every value-typed field is nullable, so any subset of keys can be omitted or sent as
 * null.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDocumentoRetencaoCommand
    {
        [JsonProperty("modelo")]
        public int? Modelo { get; set; }

        [JsonProperty("chaveDocumento")]
        public string ChaveDocumento { get; set; }

        [JsonProperty("serieDocumento")]
        public string SerieDocumento { get; set; }

        [JsonProperty("numeroDocumento")]
        public long? NumeroDocumento { get; set; }

        [JsonProperty("parceiro")]
        public AddParceiroCommand Parceiro { get; set; }

        [JsonProperty("numeroSequencia")]
        public int? NumeroSequencia { get; set; }

        [JsonProperty("dataEmissao")]
        public DateTime? DataEmissao { get; set; }
    }
}
