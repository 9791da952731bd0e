/*
 * Sale item command that adds a VendaTrocaOrigemCommandV1 to the shared item fields.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command
{
    public class AddLojaVendaProdutoCommandV1 : AddLojaVendaProdutoCommandBase
    {
        public virtual VendaTrocaOrigemCommandV1 VendaTrocaOrigem { get; set; }
    }
}
