/*
 * JSON payload for a construction work entry with code, name, municipal registration and CEI code;
 * TipoPrestacaoServicoObraConstrucaoCivil is a non-nullable int, so it defaults to 0 when unset.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddObraCommand
{
    [JsonProperty("codigo")]
    public string? Codigo { get; set; }

    [JsonProperty("nome")]
    public string? Nome { get; set; }

    [JsonProperty("inscricaoMunicipal")]
    public string? InscricaoMunicipal { get; set; }

    [JsonProperty("codigoCEI")]
    public string? CodigoCEI { get; set; }

    [JsonProperty("tipoPrestacaoServicoObraConstrucaoCivil")]
    public int TipoPrestacaoServicoObraConstrucaoCivil { get; set; }
}
