/*
 * Repository returning KitProdutoChangeTrack entries for the two integer ids passed to
 * GetChangeTrackKitProduto.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface IChangeTrackKitProdutoRepository
    {
        Task<IEnumerable<KitProdutoChangeTrack>> GetChangeTrackKitProduto(int idBeltaro, int idMelravia);
    }
}
