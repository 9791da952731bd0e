/*
 * Barcode row nested under a transit product's LojaConsultaTransitoProdutosBarras list, linking a
 * barcode to product, color, size and grade, plus an optional SKU id and computed SKU code.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class LojaConsultaTransitoProdutosBarrasQueryResult
    {
        public string CodigoBarra { get; set; }
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public int Tamanho { get; set; }
        public string Grade { get; set; }
        public bool CodigoBarraPadrao { get; set; }
        public int? IdSku { get; set; }
        public string CodSkuCalculado { get; set; }
    }
}
