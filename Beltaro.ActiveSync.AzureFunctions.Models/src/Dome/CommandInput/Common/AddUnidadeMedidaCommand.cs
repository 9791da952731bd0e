/*
 * Unit of measure code and description, serialized as codigo and descricao.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddUnidadeMedidaCommand
{
    [JsonProperty("codigo")]
    public string? Codigo { get; set; }

    [JsonProperty("descricao")]
    public string? Descricao { get; set; }
}
