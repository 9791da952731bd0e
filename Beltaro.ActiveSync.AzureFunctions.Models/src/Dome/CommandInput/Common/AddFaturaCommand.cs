/*
 * Holds one invoice header: issuer and credit-title ints, number, description, amount and
 * installment count, all optional. NumeroParcelas is only carried, and no installment list is
 * built from it.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddFaturaCommand
    {
        [JsonProperty("emitente")]
        public int? Emitente { get; set; }

        [JsonProperty("tituloCredito")]
        public int? TituloCredito { get; set; }

        [JsonProperty("numero")]
        public string Numero { get; set; }

        [JsonProperty("descricaoComplementar")]
        public string DescricaoComplementar { get; set; }

        [JsonProperty("valor")]
        public double? Valor { get; set; }

        [JsonProperty("numeroParcelas")]
        public int? NumeroParcelas { get; set; }
    }
}
