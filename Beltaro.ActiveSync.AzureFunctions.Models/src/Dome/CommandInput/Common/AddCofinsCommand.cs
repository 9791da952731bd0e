/*
 * Holds eight nullable values: the situation code is int? and the rest are double?, so an omitted
 * amount (null) can be told apart from an explicit zero. Nothing here computes the value from the
 * base and the rate or checks that they agree; each number is taken as sent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCofinsCommand
    {
        [JsonProperty("valorCOFINS")]
        public double? ValorCOFINS { get; set; }

        [JsonProperty("valorCOFINSSTRetido")]
        public double? ValorCOFINSSTRetido { get; set; }

        [JsonProperty("situacaoTributariaCOFINS")]
        public int? SituacaoTributariaCOFINS { get; set; }

        [JsonProperty("baseCalculoCOFINS")]
        public double? BaseCalculoCOFINS { get; set; }

        [JsonProperty("aliquotaCOFINS")]
        public double? AliquotaCOFINS { get; set; }

        [JsonProperty("quantidadeBaseCalculoCOFINS")]
        public double? QuantidadeBaseCalculoCOFINS { get; set; }

        [JsonProperty("valorPautadoCOFINS")]
        public double? ValorPautadoCOFINS { get; set; }

        [JsonProperty("valorImportacaoCOFINS")]
        public double? ValorImportacaoCOFINS { get; set; }
    }
}
