/*
 * Names one product photo by IdBeltaro, CodProduto and the int NumeroFoto.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class DeleteProdutoFotosExclusao
    {
        public int IdBeltaro { get; set; }
        public string CodProduto { get; set; }
        public int NumeroFoto { get; set; }
    }
}
