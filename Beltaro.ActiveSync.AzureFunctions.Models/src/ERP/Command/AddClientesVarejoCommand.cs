/*
 * Adds a string TipoTerceiro to the shared fields of AddClientesVarejoCommandBase.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddClientesVarejoCommand : AddClientesVarejoCommandBase
    {
        public string TipoTerceiro { get; set; }
    }
}
