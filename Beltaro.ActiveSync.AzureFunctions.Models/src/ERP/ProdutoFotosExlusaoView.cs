/*
 * Identifies one product photo by product code, photo number and IdBeltaro.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoFotosExlusaoView
    {
        public string CodProduto { get; set; }
        public int NumeroFoto { get; set; }
        public int IdBeltaro { get; set; }
    }
}
