/*
 * Tag data access: GetChangeTrackTagRfid and ObterTagRfidAsync take two integer ids,
 * InsertTagRfidMovAsync takes its data as one XML string, and ObterIdEpc returns a nullable int
 * for a codEpc.
 */
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ITagRfidRepository
    {
        Task<IEnumerable<TagRfidChangeTrackQueryResult>> GetChangeTrackTagRfid(int _idBeltaro, int _idMelravia);
        Task<TagRfidQueryResult> ObterTagRfidAsync(string codigoTagRfid, int idBeltaro, int idMelravia);
        Task InsertTagRfidMovAsync(string xmlTagRfidMov);
        Task<int?> ObterIdEpc(string codEpc);
    }
}
