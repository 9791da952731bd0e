/*
 * Transport details for a fiscal document: the carrier as an AddTransportadoraCommand, vehicle
 * plate, transport mode, volume species, count and weights, freight and CT-e codes, and optional
 * export data.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddTransporteCommand
{
    [JsonProperty("transportadora")]
    public AddTransportadoraCommand? Transportadora { get; set; }

    [JsonProperty("placaVeiculo")]
    public string? PlacaVeiculo { get; set; }

    [JsonProperty("viaTransporte")]
    public string? ViaTransporte { get; set; }

    [JsonProperty("especieVolume")]
    public string? EspecieVolume { get; set; }

    /// <summary>
    /// Quantidade is the only non-nullable number, so it is 0 when never assigned, while the
    /// weights and codes below can stay null.
    /// </summary>
    [JsonProperty("quantidade")]
    public double Quantidade { get; set; }

    [JsonProperty("pesoBruto")]
    public double? PesoBruto { get; set; }

    [JsonProperty("pesoLiquido")]
    public double? PesoLiquido { get; set; }

    [JsonProperty("marca")]
    public string? Marca { get; set; }

    [JsonProperty("numero")]
    public string? Numero { get; set; }

    [JsonProperty("estado")]
    public int? Estado { get; set; }

    [JsonProperty("tipoFrete")]
    public int? TipoFrete { get; set; }

    [JsonProperty("naturezaFrete")]
    public int? NaturezaFrete { get; set; }

    [JsonProperty("tipoCTe")]
    public int? TipoCTe { get; set; }

    /// <summary>
    /// The CT-e key and its reference key are plain strings; nothing here checks their format or
    /// length.
    /// </summary>
    [JsonProperty("chaveCTe")]
    public string? ChaveCTe { get; set; }

    [JsonProperty("chaveCTeReferencia")]
    public string? ChaveCTeReferencia { get; set; }

    [JsonProperty("exportacao")]
    public AddExportacaoCommand? Exportacao { get; set; }
}
