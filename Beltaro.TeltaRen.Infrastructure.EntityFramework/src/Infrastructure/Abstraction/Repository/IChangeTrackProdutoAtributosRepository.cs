/*
 * Repository whose GetChangeTrackProdutoAtributos returns one LoteAtributoDefinicaoQueryResult,
 * not a list, for two integer ids.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IChangeTrackProdutoAtributosRepository
    {
        Task<LoteAtributoDefinicaoQueryResult> GetChangeTrackProdutoAtributos(int _idBeltaro, int _idMelravia);
    }
}
