/*
 * Reads and writes the monitoring tables, where a batch is known by two ids: the Guid that callers
 * carry and the long row key that its execution, error and JSON rows refer to. Inserting a batch
 * returns that key. The Guid lookups return either the whole row or just the key, for the calls
 * that take it.
 */
using Beltaro.DataConnect.Monitoria.Entity.Enums;
using Beltaro.DataConnect.Monitoria.Entity.Model;

namespace Beltaro.DataConnect.Monitoria.Domain.Abstraction.Repository;

public interface IMonitoriaLoteIntegracaoRepository
{
    Task<MonitoriaLoteIntegracao> GetMonitoriaLoteIntegracaoAsync(Guid idLote);
    Task<long> GetMonitoriaLoteIntegracaoIdAsync(Guid idLote);
    Task UpdateStatusLoteIntegracaoAsync(long idLoteIntegracaoMonitoria, LogStatus logStatus);
    Task InsertMonitoriaLoteIntegracaoExecucao(MonitoriaLoteIntegracaoExecucao monitoriaLoteIntegracaoExecucao);
    Task InsertMonitoriaLoteIntegracaoErro(MonitoriaLoteIntegracaoErro monitoriaLoteIntegracaoErro);
    Task<long> InsertMonitoriaLoteIntegracaoAsync(MonitoriaLoteIntegracao monitoriaLoteIntegracao);
    Task InsertMonitoriaLoteIntegracaoJsonAsync(MonitoriaLoteIntegracaoJson monitoriaLoteIntegracaoJson);
    Task<MonitoriaDescIntegracao> GetMonitoriaDescIntegracao(int idIntegracao);
    Task UpdateMonitoriaLoteIntegracaoRetryCount(long idLoteIntegracaoMonitoria);
    Task<List<string>> GetMonitoriaRetryInfo();
}
