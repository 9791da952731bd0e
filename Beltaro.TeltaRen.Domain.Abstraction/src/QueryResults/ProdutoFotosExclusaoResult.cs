/*
 * Batch record for deleting one product photo, identified by product code, photo number, color and
 * size; the product code becomes the Id.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{

    public class ProdutoFotosExclusaoResult : LoteIntegracao
    {
        public string CodProduto { get; set; }
        public override string Id => CodProduto;
        public int NumeroFoto { get; set; }
        public string CorProduto { get; set; }
        public string Tamanho { get; set; }
    }
}
