/*
 * Code and description of an item's origin, serialized as codigo and descricao.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddOrigemItemCommand
{
    [JsonProperty("codigo")]
    public string? Codigo { get; set; }

    [JsonProperty("descricao")]
    public string? Descricao { get; set; }
}
