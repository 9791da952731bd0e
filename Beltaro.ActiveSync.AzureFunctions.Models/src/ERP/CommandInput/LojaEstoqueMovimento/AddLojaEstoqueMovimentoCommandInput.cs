/*
 * Wraps a single AddLojaEstoqueMovimentoInputData payload under the Input property.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaEstoqueMovimento
{
    public class AddLojaEstoqueMovimentoCommandInput
    {
        public AddLojaEstoqueMovimentoInputData Input { get; set; }
    }
}
