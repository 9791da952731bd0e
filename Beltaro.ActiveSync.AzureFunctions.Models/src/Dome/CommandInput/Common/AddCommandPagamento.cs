/*
 * Describes one element of AddCobrancaCommand.Pagamentos. NumeroSequencia and FormaPagamento are
 * plain int and read as 0 when omitted, while the amounts and card fields are nullable and stay
 * null.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCommandPagamento
    {
        [JsonProperty("numeroSequencia")]
        public int NumeroSequencia { get; set; }

        [JsonProperty("formaPagamento")]
        public int FormaPagamento { get; set; }

        [JsonProperty("valorPagamento")]
        public double? ValorPagamento { get; set; }

        [JsonProperty("valorTroco")]
        public double? ValorTroco { get; set; }

        [JsonProperty("tipoIntegracao")]
        public int? TipoIntegracao { get; set; }

        /// <summary>
        /// Kept as a string, so leading zeros in the number are preserved.
        /// </summary>
        [JsonProperty("cnpjCredenciadoraCartao")]
        public string? CnpjCredenciadoraCartao { get; set; }

        [JsonProperty("bandeiraOperadoraCartao")]
        public int? BandeiraOperadoraCartao { get; set; }

        [JsonProperty("numeroAutorizacaoOperacaoCartao")]
        public string? NumeroAutorizacaoOperacaoCartao { get; set; }
    }
}
