/*
 * Kit product command; IdBeltaro is a string here, and Item lists the kit's ProdutoKitUx
 * components and starts null.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddKitProdutoCommand
    {
        public string IdBeltaro { get; set; }
        public string CodArtigo { get; set; }
        public List<ProdutoKitUx> Item { get; set; }
    }
}
