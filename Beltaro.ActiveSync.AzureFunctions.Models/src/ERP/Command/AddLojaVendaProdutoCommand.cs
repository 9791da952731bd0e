/*
 * Sale item command that adds a VendaTrocaOrigemCommand to the shared item fields.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaVendaProdutoCommand : AddLojaVendaProdutoCommandBase
    {
        public virtual VendaTrocaOrigemCommand VendaTrocaOrigem { get; set; }
    }
}
