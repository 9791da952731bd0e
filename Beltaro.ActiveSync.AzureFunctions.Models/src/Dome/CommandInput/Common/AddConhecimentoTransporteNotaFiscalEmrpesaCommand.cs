/*
 * Uses the same keys as the other Empresa classes, but cpfCnpj has no ?; that is only a hint to
 * the compiler, so a missing key still leaves it null.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddConhecimentoTransporteNotaFiscalEmrpesaCommand
    {
        [JsonProperty("cpfCnpj")]
        public string CpfCnpj { get; set; }

        [JsonProperty("inscricaoEstadual")]
        public string? InscricaoEstadual { get; set; }

        [JsonProperty("municipioCodigoIBGE")]
        public int? MunicipioCodigoIBGE { get; set; }
    }
}
