/*
 * Referenced process: an int origin code, defaulting to 0, and a nullable number string.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddProcessosReferenciadoCommand
{
    [JsonProperty("origem")]
    public int Origem { get; set; }

    [JsonProperty("numero")]
    public string? Numero { get; set; }
}
