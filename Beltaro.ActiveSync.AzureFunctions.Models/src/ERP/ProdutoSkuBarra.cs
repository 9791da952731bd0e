/*
 * One barcode of a SKU; CodBarraPadrao marks the default one.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoSkuBarra
    {
        public string CodigoBarras { get; set; }
        public bool CodBarraPadrao { get; set; }
        public bool Inativo { get; set; }
        public int TipoCodigoBarra { get; set; }
        /// <summary>
        /// Nullable, unlike TipoCodigoBarra, so an absent value stays null.
        /// </summary>
        public int? TipoCodGtin { get; set; }
    }
}
