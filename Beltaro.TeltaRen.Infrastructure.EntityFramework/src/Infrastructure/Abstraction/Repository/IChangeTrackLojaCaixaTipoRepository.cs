/*
 * Repository whose ObterChangeTrack returns a list of LojaCaixaTipoChangeTrackQueryResult for the
 * two integer ids it takes.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IChangeTrackLojaCaixaTipoRepository
    {
        Task<List<LojaCaixaTipoChangeTrackQueryResult>> ObterChangeTrack(int idBeltaro, int idMelravia);
    }
}
