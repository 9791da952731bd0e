/*
 * Binds two string keys; neither is marked with ?, yet each stays null when its key is missing.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddClassificacaoFiscalCommand
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("codigoExcecaoTabelaIPI")]
        public string CodigoExcecaoTabelaIPI { get; set; }
    }
}
