/*
 * Same JSON shape as AddDocumentoFiscalCommand; it inherits every mapping unchanged.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput
{
    public class AddDocumentoFiscalEntradaInput : AddDocumentoFiscalCommand { }
}
