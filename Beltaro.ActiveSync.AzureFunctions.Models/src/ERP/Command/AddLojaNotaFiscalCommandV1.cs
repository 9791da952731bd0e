/*
 * Store invoice command whose seven classification fields are enums from the ERP Enum namespace
 * rather than the strings used by AddLojaNotaFiscalCommand.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalCommandV1 : AddLojaNotaFiscalCommandBase
    {
        public Enum.TipoTerceiro TipoTerceiro { get; set; }

        public Enum.FretePagoAPagar FreteAPagar { get; set; }

        public Enum.TipoOrigemLoja TipoOrigem { get; set; }

        public Enum.StatusNfeEnum StatusNfe { get; set; }

        public Enum.TipoEmissaoNfe TipoEmissaoNfe { get; set; }

        public Enum.FinEmissaoNfe FinEmissaoNfe { get; set; }

        /// <summary>
        /// A non-nullable enum, like the six above it, so an omitted value becomes the enum's zero
        /// value.
        /// </summary>
        public Enum.IndicaPresencaComprador IndicaPresencaComprador { get; set; }
    }
}
