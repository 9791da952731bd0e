/*
 * Repository whose ObterChangeTrackFilial returns a list of FilialChangeTrackQueryResult for the
 * two integer ids it takes.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IChangeTrackFilialRepository
    {
        Task<List<FilialChangeTrackQueryResult>> ObterChangeTrackFilial(int idBeltaro, int idMelravia);
    }
}
