/*
 * Holds one element of AddDocumentoFiscalCommand.ComplementosConhecimentoTransporte: two nested
 * AddParceiroCommand objects, municipality codes as int?, vehicle data and several nullable
 * amounts. TipoFrete is the only plain int, so it reads as 0 when omitted.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddComplementosConhecimentoTransporteCommand
    {
        [JsonProperty("parceiroConsignatario")]
        public AddParceiroCommand ParceiroConsignatario { get; set; }

        /// <summary>
        /// Bound to the key parceiroRedespeacho, spelled exactly as in the attribute; a payload
        /// that spells the key any other way leaves this null.
        /// </summary>
        [JsonProperty("parceiroRedespeacho")]
        public AddParceiroCommand ParceiroRedespeacho { get; set; }

        [JsonProperty("municipioOrigemCodigoIBGE")]
        public int? MunicipioOrigemCodigoIBGE { get; set; }

        [JsonProperty("municipioDestinoCodigoIBGE")]
        public int? MunicipioDestinoCodigoIBGE { get; set; }

        [JsonProperty("tipoFrete")]
        public int TipoFrete { get; set; }

        [JsonProperty("estadoPlacaVeiculo")]
        public int? EstadoPlacaVeiculo { get; set; }

        [JsonProperty("placaVeiculo")]
        public string? PlacaVeiculo { get; set; }

        /// <summary>
        /// Each amount is read independently, and nothing here ties ValorLiquidoFrete to
        /// ValorTotalFrete or to the components below.
        /// </summary>
        [JsonProperty("valorLiquidoFrete")]
        public double? ValorLiquidoFrete { get; set; }

        [JsonProperty("valorTotalFrete")]
        public double? ValorTotalFrete { get; set; }

        [JsonProperty("valorSECCAT")]
        public double? ValorSECCAT { get; set; }

        [JsonProperty("valorDespacho")]
        public double? ValorDespacho { get; set; }

        [JsonProperty("valorPedagio")]
        public double? ValorPedagio { get; set; }

        [JsonProperty("valorOutros")]
        public double? ValorOutros { get; set; }
    }
}
