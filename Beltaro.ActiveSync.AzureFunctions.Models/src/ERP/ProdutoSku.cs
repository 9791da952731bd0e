/*
 * Describes one size of a product with its position in the grade and three lists: barcodes,
 * external codes and supplier references.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoSku
    {
        public string TamanhoGrade { get; set; }
        public int Posicao { get; set; }
        public bool Inativo { get; set; }
        /// <summary>
        /// Nullable, so a SKU without an id can be carried.
        /// </summary>
        public int? IdSku { get; set; }
        public List<ProdutoSkuBarra> ProdutoBarras {  get; set; }
        public List<SkuExterno> SkuExternos { get; set;}
        public List<ProdutoRefFornecedor> ProdutoRefFornecedor { get; set; }

    }
}
