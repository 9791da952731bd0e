/*
 * Photo reads for two integer ids: GetProdutoFotoAsync returns ProdutoFotosResult items, and
 * GetProdutoFotoExclusaoAsync returns ProdutoFotosExclusaoResult items.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IProdutoFotosRepository
    {
        Task<IEnumerable<ProdutoFotosResult>> GetProdutoFotoAsync(int idBeltaro, int idMelravia);
        Task<IEnumerable<ProdutoFotosExclusaoResult>> GetProdutoFotoExclusaoAsync(int idBeltaro, int idMelravia);
    }
}
