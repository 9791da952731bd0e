/*
 * Query contract for LoteIntegracao batches: an async lookup that returns a long for an
 * integration, Beltaro id and IdGpcon, and an async insert of a batch.
 */
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILoteIntegracaoQuery : IQuery<LoteIntegracao>
    {
        Task<long> GetMaxLoteIntegracaoByIdIntegracao(int idIntegracao, int idBeltaro, int idGpcon);
        Task CreateLotIntegracao(LoteIntegracao loteIntegracao);
    }
}
