/*
 * Groups optional discount, expense, freight, insurance and deduction amounts for a document.
 * Every field is a nullable double, so any key can be absent or null in the JSON without failing
 * deserialization.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDescontoDespesaOutrosCommand
    {
        [JsonProperty("valorDescontoLivreComercio")]
        public double? ValorDescontoLivreComercio { get; set; }

        [JsonProperty("valorDescontoZonaFranca")]
        public double? ValorDescontoZonaFranca { get; set; }

        [JsonProperty("valorTotalDesconto")]
        public double? ValorTotalDesconto { get; set; }

        [JsonProperty("valorOutrasDespesas")]
        public double? ValorOutrasDespesas { get; set; }

        [JsonProperty("valorFrete")]
        public double? ValorFrete { get; set; }

        [JsonProperty("valorSeguro")]
        public double? ValorSeguro { get; set; }

        [JsonProperty("valorDeducoes")]
        public double? ValorDeducoes { get; set; }
    }
}
