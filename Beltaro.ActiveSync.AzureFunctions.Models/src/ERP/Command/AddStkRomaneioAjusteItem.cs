/*
 * Pairs a barcode with an integer quantity for one adjustment line; the quantity's sign is not
 * restricted here.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Base;
using Beltaro.ActiveSync.AzureFunctions.Models.Validations.ERP.Validators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddStkRomaneioAjusteItem
    {
        public string CodigoBarras { get; set; }
        public int Quantidade { get; set; }
    }
}
