/*
 * PIS tax figures sent as JSON: value, withheld ST value, tax situation, base, rate, quantity
 * base, pautado value and import value, with field names fixed by JsonProperty.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddPisCommand
{
    [JsonProperty("valorPIS")]
    public double? ValorPIS { get; set; }

    /// <summary>
    /// This is the only non-nullable member, so it always carries a value, 0 when never assigned,
    /// while every other member can stay null.
    /// </summary>
    [JsonProperty("valorPISSTRetido")]
    public double ValorPISSTRetido { get; set; }

    [JsonProperty("situacaoTributariaPIS")]
    public int? SituacaoTributariaPIS { get; set; }

    [JsonProperty("baseCalculoPIS")]
    public double? BaseCalculoPIS { get; set; }

    [JsonProperty("aliquotaPIS")]
    public double? AliquotaPIS { get; set; }

    [JsonProperty("quantidadeBaseCalculoPIS")]
    public double? QuantidadeBaseCalculoPIS { get; set; }

    [JsonProperty("valorPautadoPIS")]
    public double? ValorPautadoPIS { get; set; }

    [JsonProperty("valorImportacaoPIS")]
    public double? ValorImportacaoPIS { get; set; }
}
