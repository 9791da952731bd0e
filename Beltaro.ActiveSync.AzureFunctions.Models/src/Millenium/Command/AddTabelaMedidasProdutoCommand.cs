/*
 * One measurement of a size: its name, the size and an integer value.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    public class AddTabelaMedidasProdutoCommand
    {
        public string desc_medida { get; set; }
        public string tamanho { get; set; }
        public int valor { get; set; }
    }
}
