/*
 * Has the same three keys and types as AddConhecimentoTransporteNotaFiscalEmpresa, so one JSON
 * object deserializes into either class; all three properties stay null when their keys are
 * absent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddConhecimentoTransporteNotaFiscalEmpresa2
    {
        [JsonProperty("cpfCnpj")]
        public string? CpfCnpj { get; set; }

        [JsonProperty("inscricaoEstadual")]
        public string? InscricaoEstadual { get; set; }

        [JsonProperty("municipioCodigoIBGE")]
        public int? MunicipioCodigoIBGE { get; set; }
    }
}
