/*
 * Derives from LoteIntegracao with Id fixed to an empty string, so CodProduto never feeds Id.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoResult : LoteIntegracao
    {
        public override string Id => "";
        public string CodProduto { get; set; }
    }
}
