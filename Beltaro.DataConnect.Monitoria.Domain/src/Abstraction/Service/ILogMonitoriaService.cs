/*
 * Records batch monitoring from logic app reports and new batch registrations, keyed by the batch
 * Guid.
 */
using Beltaro.DataConnect.Monitoria.Entity.Model;

namespace Beltaro.DataConnect.Monitoria.Domain.Abstraction.Service;

public interface ILogMonitoriaService
{
    Task ExecucaoComSucesso(Guid idLote);
    Task LogErro(LogErroLogicApp logErroLogicApp);
    Task LogExecucao(List<LogAnalyticsInfo> logAnalyticsInfoList);
    Task LoteInsert(LoteIntegracao loteInsert, string? json = null);
}
