/*
 * Document totals: one optional sub-command per tax (COFINS, ICMS, ICMS-ST, INSS, IPI, IRRF, ISSQN
 * and PIS), plus discounts and other expenses, and three overall amounts for the document, goods
 * and services.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddTotaisCommand
{
    [JsonProperty("cofins")]
    public AddCofinsCommand? Cofins { get; set; }

    [JsonProperty("descontoDespesaOutros")]
    public AddDescontoDespesaOutrosCommand? DescontoDespesaOutros { get; set; }

    [JsonProperty("icms")]
    public AddIcmsCommand? Icms { get; set; }

    [JsonProperty("icmsst")]
    public AddIcmsstCommand? Icmsst { get; set; }

    [JsonProperty("inss")]
    public AddInssCommand? Inss { get; set; }

    [JsonProperty("ipi")]
    public AddIpiCommand? Ipi { get; set; }

    [JsonProperty("irrf")]
    public AddIrrfCommand? Irrf { get; set; }

    [JsonProperty("issqn")]
    public AddIssqnCommand? Issqn { get; set; }

    [JsonProperty("pis")]
    public AddPisCommand? Pis { get; set; }

    /// <summary>
    /// These totals are stored as given; nothing here derives ValorDocumento from the goods and
    /// services amounts or from the tax blocks.
    /// </summary>
    [JsonProperty("valorDocumento")]
    public double? ValorDocumento { get; set; }

    [JsonProperty("valorMercadorias")]
    public double? ValorMercadorias { get; set; }

    [JsonProperty("valorServicos")]
    public double? ValorServicos { get; set; }
}
