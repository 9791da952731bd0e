/*
 * Holds the Ipi part of AddImpostoCommand. Amounts and quantities are nullable doubles,
 * PeriodoApuracaoIPI and SituacaoTributariaIPI are nullable int codes, and the selo and
 * enquadramento fields are strings. Nothing here computes or checks one value from another, so
 * BaseCalculoIPI times AliquotaIPI is never compared with ValorIPI, and whatever the caller sets
 * is sent as it is.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddIpiCommand
    {
        [JsonProperty("valorIPI")]
        public double? ValorIPI { get; set; }

        /// <summary>
        /// valorIPINaoTributado and valorNaoTributadoIPI are distinct JSON keys bound to distinct
        /// properties, as are valorIPIDevolvido and valorDevolvidoIPI, so setting one of a pair
        /// leaves the other null.
        /// </summary>
        [JsonProperty("valorIPINaoTributado")]
        public double? ValorIPINaoTributado { get; set; }

        [JsonProperty("valorIPIDevolvido")]
        public double? ValorIPIDevolvido { get; set; }

        [JsonProperty("periodoApuracaoIPI")]
        public int? PeriodoApuracaoIPI { get; set; }

        [JsonProperty("situacaoTributariaIPI")]
        public int? SituacaoTributariaIPI { get; set; }

        [JsonProperty("baseCalculoIPI")]
        public double? BaseCalculoIPI { get; set; }

        [JsonProperty("aliquotaIPI")]
        public double? AliquotaIPI { get; set; }

        [JsonProperty("quantidadePautadaIPI")]
        public double? QuantidadePautadaIPI { get; set; }

        [JsonProperty("valorPautadoIPI")]
        public double? ValorPautadoIPI { get; set; }

        [JsonProperty("valorNaoTributadoIPI")]
        public double? ValorNaoTributadoIPI { get; set; }

        [JsonProperty("valorDevolvidoIPI")]
        public double? ValorDevolvidoIPI { get; set; }

        [JsonProperty("valorBaseTributadoIPI")]
        public double? ValorBaseTributadoIPI { get; set; }

        [JsonProperty("valorBaseIsentoIPI")]
        public double? ValorBaseIsentoIPI { get; set; }

        [JsonProperty("valorBaseOutrosIPI")]
        public double? ValorBaseOutrosIPI { get; set; }

        [JsonProperty("quantidadeSeloIPI")]
        public double? QuantidadeSeloIPI { get; set; }

        [JsonProperty("seloControleIPI")]
        public string SeloControleIPI { get; set; }

        [JsonProperty("enquandramentoLegalIPI")]
        public string EnquandramentoLegalIPI { get; set; }

        [JsonProperty("classeEnquadramentoIPI")]
        public string ClasseEnquadramentoIPI { get; set; }
    }
}
