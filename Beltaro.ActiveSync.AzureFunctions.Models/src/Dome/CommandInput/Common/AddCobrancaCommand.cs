/*
 * Groups one nested object and two lists; each list is null when its key is absent and empty when
 * the JSON array is empty.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCobrancaCommand
    {
        [JsonProperty("fatura")]
        public AddFaturaCommand Fatura { get; set; }

        [JsonProperty("parcelas")]
        public List<AddParcelaCommand> Parcelas { get; set; }

        [JsonProperty("pagamentos")]
        public List<AddCommandPagamento> Pagamentos { get; set; }
    }
}
