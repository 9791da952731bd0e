/*
 * Change record for a product: the overridden ID returns ID_ARTIGO, widened from int to long.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class PrdProdutosChange : LoteIntegracao
    {
        public int ID_ARTIGO { get; set; }
        public override long ID { get => ID_ARTIGO; }
    }
}
