/*
 * Maps a referenced fiscal coupon to JSON keys through Newtonsoft attributes; Modelo and
 * NumeroDocumento are non-nullable, so a JSON null for either fails deserialization while an
 * absent key leaves 0.
 */
using System;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddCuponsFiscaisReferenciadoCommand
    {
        [JsonProperty("modelo")]
        public int Modelo { get; set; }

        [JsonProperty("numeroDocumento")]
        public int NumeroDocumento { get; set; }

        [JsonProperty("serieFabricacaoECF")]
        public string SerieFabricacaoECF { get; set; }

        [JsonProperty("numeroCaixaECF")]
        public int? NumeroCaixaECF { get; set; }

        [JsonProperty("dataEmissao")]
        public DateTime? DataEmissao { get; set; }
    }
}
