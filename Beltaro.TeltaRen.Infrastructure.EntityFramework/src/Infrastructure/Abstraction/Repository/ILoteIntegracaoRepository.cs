/*
 * Asynchronously inserts one LoteIntegracao entity and returns no result.
 */
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Repository
{
    public interface ILoteIntegracaoRepository
    {
        Task InsertLoteAsync(LoteIntegracao lote);
    }
}
