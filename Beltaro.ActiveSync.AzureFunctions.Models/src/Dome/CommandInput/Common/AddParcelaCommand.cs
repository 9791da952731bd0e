/*
 * Installment data: number, due and payment dates, and principal, fine, interest and paid amounts.
 * Every member is nullable, and nothing here checks that the paid amount equals principal plus
 * fine and interest.
 */
using Newtonsoft.Json;
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddParcelaCommand
{
    [JsonProperty("numeroParcela")]
    public int? NumeroParcela { get; set; }

    [JsonProperty("dataVencimento")]
    public DateTime? DataVencimento { get; set; }

    [JsonProperty("dataPagamento")]
    public DateTime? DataPagamento { get; set; }

    [JsonProperty("valorPrincipal")]
    public double? ValorPrincipal { get; set; }

    [JsonProperty("valorMulta")]
    public double? ValorMulta { get; set; }

    [JsonProperty("valorJuros")]
    public double? ValorJuros { get; set; }

    [JsonProperty("valorPago")]
    public double? ValorPago { get; set; }
}
