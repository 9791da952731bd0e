/*
 * Describes an item's master data as nested JSON, with scalar codes and text beside sub-commands
 * for unit, fiscal classification, CEST and origin; each sub-command is its own object under the
 * key in its attribute.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddDadosItemCommand
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("descricao")]
        public string Descricao { get; set; }

        /// <summary>
        /// Nested command objects stay null unless the incoming JSON carries the key, so consumers
        /// must check them before dereferencing.
        /// </summary>
        [JsonProperty("unidadeMedida")]
        public AddUnidadeMedidaCommand UnidadeMedida { get; set; }

        [JsonProperty("tipoItem")]
        public string TipoItem { get; set; }

        [JsonProperty("classificacaoFiscal")]
        public AddClassificacaoFiscalCommand ClassificacaoFiscal { get; set; }

        [JsonProperty("cest")]
        public AddCestCommand Cest { get; set; }

        [JsonProperty("origemItem")]
        public AddOrigemItemCommand OrigemItem { get; set; }

        [JsonProperty("codigoBarra")]
        public string CodigoBarra { get; set; }

        [JsonProperty("codigoListaServico")]
        public string CodigoListaServico { get; set; }
    }
}
