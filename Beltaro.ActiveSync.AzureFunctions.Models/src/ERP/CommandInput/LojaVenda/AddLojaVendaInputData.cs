/*
 * Adds AddLojaVendaProdutoCommand items to the shared base; AddLojaVendaCommandInputV1 carries
 * AddLojaVendaProdutoCommandV1 items instead.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda
{
    public class AddLojaVendaInputData : AddLojaVendaInputDataBase
    {
        public virtual ICollection<AddLojaVendaProdutoCommand> LojaVendaProduto { get; set; }
    }
}
