/*
 * Describes the last inbound document relevant to an item: its key, series, model and number, the
 * partner, entry date and sequence, plus optional per-unit ICMS and ICMS-ST values.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDocumentoRelativoUltimaEntradaCommand
    {
        [JsonProperty("chaveDocumento")]
        public string ChaveDocumento { get; set; }

        [JsonProperty("serieDocumento")]
        public string SerieDocumento { get; set; }

        [JsonProperty("modeloDocumento")]
        public int? ModeloDocumento { get; set; }

        /// <summary>
        /// NumeroDocumento is a long here, while AddCuponsFiscaisReferenciadoCommand uses int, so
        /// numbers above 2147483647 bind in this shape but not in that one.
        /// </summary>
        [JsonProperty("numeroDocumento")]
        public long NumeroDocumento { get; set; }

        [JsonProperty("parceiro")]
        public AddParceiroCommand Parceiro { get; set; }

        /// <summary>
        /// Non-nullable, unlike the nullable dates in sibling commands, so an absent key leaves
        /// DateTime.MinValue and a JSON null fails deserialization.
        /// </summary>
        [JsonProperty("dataEntrada")]
        public DateTime DataEntrada { get; set; }

        [JsonProperty("numeroSequencia")]
        public int NumeroSequencia { get; set; }

        [JsonProperty("quantidade")]
        public double? Quantidade { get; set; }

        [JsonProperty("valorUnitario")]
        public double? ValorUnitario { get; set; }

        [JsonProperty("valorUnitarioBaseICMSST")]
        public double? ValorUnitarioBaseICMSST { get; set; }

        [JsonProperty("aliquotaICMSST")]
        public double? AliquotaICMSST { get; set; }

        [JsonProperty("valorUnitarioBaseICMS")]
        public double? ValorUnitarioBaseICMS { get; set; }

        [JsonProperty("aliquotaICMS")]
        public double? AliquotaICMS { get; set; }

        [JsonProperty("valorLimiteBase")]
        public double? ValorLimiteBase { get; set; }

        [JsonProperty("valorICMS")]
        public double? ValorICMS { get; set; }
    }
}
