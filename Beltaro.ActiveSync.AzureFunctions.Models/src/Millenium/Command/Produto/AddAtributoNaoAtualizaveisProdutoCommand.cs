/*
 * Wraps a single string item for a product attribute command.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command.Produto
{
    public class AddAtributoNaoAtualizaveisProdutoCommand
    {
        public string item {  get; set; }
    }
}
