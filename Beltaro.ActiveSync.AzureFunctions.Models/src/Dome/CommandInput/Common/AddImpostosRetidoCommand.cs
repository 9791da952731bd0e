/*
 * Describes one withheld-tax entry with a TipoImposto code, a CodigoReceita string, optional dates
 * and optional amounts. Only TipoImposto is non-nullable, so it is the one field that reads as 0
 * when its key is absent from the JSON.
 */
using Newtonsoft.Json;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddImpostosRetidoCommand
    {
        /// <summary>
        /// Newtonsoft cannot put a JSON null into an int, so deserializing null here throws, while
        /// a missing key leaves 0.
        /// </summary>
        [JsonProperty("tipoImposto")]
        public int TipoImposto { get; set; }

        [JsonProperty("codigoReceita")]
        public string CodigoReceita { get; set; }

        /// <summary>
        /// Nullable, so an unknown date stays null, and Newtonsoft parses ISO 8601 strings into it
        /// by default.
        /// </summary>
        [JsonProperty("dataVencimento")]
        public DateTime? DataVencimento { get; set; }

        [JsonProperty("dataPagamento")]
        public DateTime? DataPagamento { get; set; }

        [JsonProperty("valorBaseRetencao")]
        public double? ValorBaseRetencao { get; set; }

        [JsonProperty("aliquotaRetencao")]
        public double? AliquotaRetencao { get; set; }

        [JsonProperty("valorRetido")]
        public double? ValorRetido { get; set; }

        [JsonProperty("condicaoPessoaJuridica")]
        public int? CondicaoPessoaJuridica { get; set; }

        [JsonProperty("sequenciaItem")]
        public int? SequenciaItem { get; set; }
    }
}
