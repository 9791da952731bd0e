/*
 * JSON payload for a manufacturing lot: lot number, quantity, manufacture and expiry dates, ICMS
 * calculation and product type codes, and a value.
 */
using Newtonsoft.Json;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddMedicamentoCommand
{
    [JsonProperty("numeroLoteFabricacao")]
    public string? NumeroLoteFabricacao { get; set; }

    [JsonProperty("quantidadeItemLote")]
    public double QuantidadeItemLote { get; set; }

    [JsonProperty("dataFabricacao")]
    public DateTime DataFabricacao { get; set; }

    [JsonProperty("dataExpiracao")]
    public DateTime DataExpiracao { get; set; }

    [JsonProperty("tipoCalculoICMS")]
    public int TipoCalculoICMS { get; set; }

    [JsonProperty("tipoProduto")]
    public int TipoProduto { get; set; }

    /// <summary>
    /// Valor and NumeroLoteFabricacao are the only nullable members; when never assigned, the dates
    /// default to DateTime.MinValue and the numbers to 0.
    /// </summary>
    [JsonProperty("valor")]
    public double? Valor { get; set; }
}
