/*
 * Binds codigo, descricao and a non-nullable DateTime; when the date key is missing, the date is
 * left as DateTime.MinValue, not null.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCommandCentroCusto
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("descricao")]
        public string? Descricao { get; set; }

        [JsonProperty("dataAtualizacaoSistemaContabil")]
        public System.DateTime DataAtualizacaoSistemaContabil { get; set; }
    }
}
