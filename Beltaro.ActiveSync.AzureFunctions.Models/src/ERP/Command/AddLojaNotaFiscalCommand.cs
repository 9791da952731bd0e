/*
 * Store invoice command that keeps its seven classification fields as strings, where
 * AddLojaNotaFiscalCommandV1 holds the same seven as enums.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalCommand : AddLojaNotaFiscalCommandBase
    {
        public string TipoTerceiro { get; set; }

        public string FreteAPagar { get; set; }

        public string TipoOrigem { get; set; }

        public string StatusNfe { get; set; }

        public string TipoEmissaoNfe { get; set; }

        public string FinEmissaoNfe { get; set; }

        /// <summary>
        /// Defaults to an empty string, unlike the six string fields above it, which stay null when
        /// not sent.
        /// </summary>
        public string IndicaPresencaComprador { get; set; } = string.Empty;
    }
}
