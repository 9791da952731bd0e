/*
 * Price reads: GetChangeTrack returns results for two integer ids, while GetPrecosRemarcacao and
 * GetPrecosRemarcacaoPorFilial take the same GetPrecosRemarcacaoQuery and return the same
 * PrecosRemarcacaoQueryResult type.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IPrecosRepository
    {
        Task<IEnumerable<PrecosChangeTrackQueryResult>> GetChangeTrack(int idBeltaro, int idMelravia);
        Task<PrecosRemarcacaoQueryResult> GetPrecosRemarcacao(GetPrecosRemarcacaoQuery request);
        Task<PrecosRemarcacaoQueryResult> GetPrecosRemarcacaoPorFilial(GetPrecosRemarcacaoQuery request);
    }
}
