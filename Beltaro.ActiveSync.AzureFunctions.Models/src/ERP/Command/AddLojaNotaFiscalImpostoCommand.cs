/*
 * One tax on an invoice item: name, rate, amount and base; the name defaults to empty and the
 * three decimals default to 0.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaNotaFiscalImpostoCommand
    {
        public string NomeImpostoSefaz { get; set; } = string.Empty;

        public decimal TaxaImposto { get; set; }

        public decimal ValorImposto { get; set; }

        public decimal BaseImposto { get; set; }
    }
}
