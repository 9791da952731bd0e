/*
 * One component of a kit: product, colour and size grade, with its position and quantity.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoKit {
        public string Kit { get; set; }
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public int Posicao { get; set; }
        public int Quantidade { get; set; }
        public string Grade { get; set; }
    }

}
