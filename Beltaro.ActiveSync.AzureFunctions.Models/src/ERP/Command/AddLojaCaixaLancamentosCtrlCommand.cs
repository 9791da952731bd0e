/*
 * Marks the opening and closing of a cash-register session for a store terminal; DataFechamento is
 * nullable, so a session still open has no closing date.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaCaixaLancamentosCtrlCommand
    {
        public string Terminal { get; set; }
        public string CodigoFilial { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public string? CaixaVendedor { get; set; }
        public string? PeriodoFechamento { get; set; }
        public long IdCaixaCtrl { get; set; }
    }
}
