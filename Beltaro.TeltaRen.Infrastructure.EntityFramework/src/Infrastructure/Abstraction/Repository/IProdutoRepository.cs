/*
 * Product read contract. Most members take the two integer ids, some with a product code as well;
 * GetProdutoClarityResult and ChangeTrackProdutoResult take request objects instead. Only
 * ChangeTrackProdutoResult returns a list; each of the others returns one result object, even the
 * change-track ones.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IProdutoRepository
    {
        Task<ProdutoQueryResult> ObterProdutoAsync(string codigoProduto, int idBeltaro, int idMelravia);
        Task<ProdutoChangeTrackQueryResult> GetChangeTrackProdutos(int idBeltaro, int idMelravia);
        Task<ProdutoClarityResult> GetProdutoClarityResult(GetProdutoClarityQuery request);
        Task<ProdutoClarityChangeTrackResult> GetProdutoClarityChangeTrack(int idBeltaro, int idMelravia);
        Task<ProdutoMercadologicoQueryResult> ObterProdutoMercadologicoAsync(string codigoProduto, int idBeltaro, int idMelravia);
        Task<List<ProdutoResult>> ChangeTrackProdutoResult(GetProdutoQuery query);
    }
}
