/*
 * Code and description of a fiscal observation, serialized as codigo and descricao; both are
 * nullable.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddObservacaoLancamentoFiscalCommand
{
    [JsonProperty("codigo")]
    public string? Codigo { get; set; }

    [JsonProperty("descricao")]
    public string? Descricao { get; set; }
}
