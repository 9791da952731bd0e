/*
 * Records integration batches with their JSON, reads retry data by batch Guid, and updates status
 * by monitoring id or by Guid with an explicit status.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

public interface IMonitorRepository
{
    Task InsertMonitoriaLoteIntegracao(LoteIntegracao loteIntegracao, string json);
    Task<LoteRetry> GetLoteRetryInfo(Guid idLote);
    Task UpdateMonitoriaLoteIntegracaoStatus(long idLoteIntegracaoMonitoria);
    Task UpdateMonitoriaLoteIntegracaoStatus(Guid idLote, int status);
}
