/*
 * Barcode of a SKU, listed under SkuProduto.SkuCodBarras, with two flags, an int TipoCodBar and
 * its own supplier list that starts null.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class SkuBarra
    {
        public string CodigoBarra { get; set; }
        public bool CodigoBarraPadrao { get; set; }
        public bool Inativo { get; set; }
        public int TipoCodBar { get; set; }
        public string CodSkuBarra { get; set; }
        public List<PrdSkuFornecedor> PrdSkuFornecedores { get; set; }
    }
}
