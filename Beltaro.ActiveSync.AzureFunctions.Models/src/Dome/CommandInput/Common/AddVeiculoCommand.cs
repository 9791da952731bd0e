/*
 * Vehicle operation details: TipoOperacao is a non-nullable int that defaults to 0, while the
 * dealership CNPJ, state code and chassis may stay null.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddVeiculoCommand
{
    [JsonProperty("tipoOperacao")]
    public int TipoOperacao { get; set; }

    [JsonProperty("cnpjConcessionaria")]
    public string? CnpjConcessionaria { get; set; }

    [JsonProperty("ufConcessionaria")]
    public int? UfConcessionaria { get; set; }

    [JsonProperty("chassiVeiculo")]
    public string? ChassiVeiculo { get; set; }
}
