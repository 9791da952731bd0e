/*
 * Records monitoring data for integration lots through the repository: it marks lots as
 * successful, logs Logic App step failures, stores execution log rows and inserts new lot records
 * with an optional JSON payload. LogErro reads the run id from the current HTTP request header.
 * For each failed or timed-out step it stores an error and sets the lot status to Erro. It may
 * also queue a retry through the Event Hub service when the error message matches a configured key
 * and the retry limit allows. When a repository lookup returns 0 or null, the methods skip that
 * lot without error.
 */
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Repository;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Service;
using Beltaro.DataConnect.Monitoria.Entity.Enums;
using Beltaro.DataConnect.Monitoria.Entity.Model;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using System.Text.Json.Nodes;

namespace Beltaro.DataConnect.Monitoria.Domain.Service;

public class LogMonitoriaService : ILogMonitoriaService
{
    private IMonitoriaLoteIntegracaoRepository _monitoriaLoteIntegracaoRepository;
    private IHttpContextAccessor _httpContextAcessor;
    private IEventHubMessageService _eventHubMessageService;

    public LogMonitoriaService(IMonitoriaLoteIntegracaoRepository monitoriaLoteIntegracaoRepository, IHttpContextAccessor httpContextAcessor, IEventHubMessageService eventHubMessageService)
    {
        _monitoriaLoteIntegracaoRepository = monitoriaLoteIntegracaoRepository;
        _httpContextAcessor = httpContextAcessor;
        _eventHubMessageService = eventHubMessageService;
    }

    public async Task ExecucaoComSucesso(Guid idLote)
    {
        var idLoteIntegracaoMonitoria = await _monitoriaLoteIntegracaoRepository.GetMonitoriaLoteIntegracaoIdAsync(idLote);
        // A zero id means no monitoring record exists for the lot, so nothing is updated.
        if (idLoteIntegracaoMonitoria == 0)
        {
            return;
        }

        await _monitoriaLoteIntegracaoRepository.UpdateStatusLoteIntegracaoAsync(idLoteIntegracaoMonitoria, LogStatus.Sucesso);
    }

    public async Task LogErro(LogErroLogicApp logErroLogicApp)
    {
        // The header is read from the current request, so LogErro expects to run inside an HTTP
        // request; an absent header leaves an empty value and the method returns below without
        // logging.
        _httpContextAcessor.HttpContext.Request.Headers.TryGetValue("X-Ms-Workflow-Run-Id", out var logicAppRundId);
        var loteIntegracao = await _monitoriaLoteIntegracaoRepository.GetMonitoriaLoteIntegracaoAsync(logErroLogicApp.ID_LOTE);
        if (loteIntegracao == null ||
            string.IsNullOrWhiteSpace(logicAppRundId))
        {
            return;
        }
        // Each result item is inspected on its own, so several failing steps each insert an error
        // row, set the status again and may each send a retry.
        foreach (var item in logErroLogicApp.RESULT)
        {
            JsonObject obj = JsonObject.Create(item);
            var status = obj["status"]?.ToString();
            if (status != "Failed"
                && status != "TimedOut")
            {
                continue;
            }
            var erro = obj["code"]?.ToString();
            // Steps with code ActionFailed are skipped, so only steps with some other code or no
            // code are logged.
            if (erro == "ActionFailed")
            {
                continue;
            }
            var mensagemErro = ExtraiMensagemErro(obj);
            var monitoriaLoteIntegracaoErro = new MonitoriaLoteIntegracaoErro()
            {
                IdLoteIntegracaoMonitoria = loteIntegracao.IdLoteIntegracaoMonitoria,
                LogicAppRunId = logicAppRundId.ToString(),
                NomeEtapa = obj["name"]?.ToString(),
                Erro = mensagemErro
            };
            await _monitoriaLoteIntegracaoRepository.InsertMonitoriaLoteIntegracaoErro(monitoriaLoteIntegracaoErro);
            await _monitoriaLoteIntegracaoRepository.UpdateStatusLoteIntegracaoAsync(loteIntegracao.IdLoteIntegracaoMonitoria, LogStatus.Erro);
            await VerificaRetry(loteIntegracao, mensagemErro);
        }
    }

    /// <summary>
    /// Picks the error text in this order: the first element's outputs.body when outputs is an
    /// array; otherwise outputs.body when present; otherwise error when present; otherwise the
    /// whole outputs node as text, which is null when outputs is absent.
    /// </summary>
    private static string ExtraiMensagemErro(JsonObject obj)
    {
        if (obj["outputs"] is JsonArray)
        {
            return obj["outputs"]?[0]?["outputs"]?["body"]?.ToString();
        }
        else if (obj["outputs"]?["body"] is null)
        {
            if (obj["error"] is null)
            {
                return obj["outputs"]?.ToString();
            }

            return obj["error"]?.ToString();
        }

        return obj["outputs"]?["body"]?.ToString();
    }

    private async Task VerificaRetry(MonitoriaLoteIntegracao loteIntegracao, string mensagemErro)
    {
        if (string.IsNullOrWhiteSpace(mensagemErro))
        {
            return;
        }
        var regrasRetry = await _monitoriaLoteIntegracaoRepository.GetMonitoriaRetryInfo();
        // A retry is wanted when any configured key appears in the message, ignoring case; an
        // empty rule list never retries.
        var fazRetry = regrasRetry.Any(chave =>
            mensagemErro.Contains(chave, StringComparison.OrdinalIgnoreCase)
        );

        if (!fazRetry)
        {
            return;
        }

        var intregracao = await _monitoriaLoteIntegracaoRepository.GetMonitoriaDescIntegracao(loteIntegracao.IdIntegracao);
        // Example: with Retries 2 and QtdeRetries 3, 3 > 3 is false, so a retry is sent; with
        // Retries 3 nothing is sent. An unknown integration counts as zero allowed retries.
        // Retries comes from the record loaded at the start of LogErro, so every failing step in
        // one call compares against the same count.
        if (loteIntegracao.Retries + 1 > (intregracao?.QtdeRetries ?? 0))
        {
            return;
        }

        await _eventHubMessageService.SendMessage(loteIntegracao.IdLote);
        await _monitoriaLoteIntegracaoRepository.UpdateMonitoriaLoteIntegracaoRetryCount(loteIntegracao.IdLoteIntegracaoMonitoria);
    }

    public async Task LogExecucao(List<LogAnalyticsInfo> logAnalyticsInfoList)
    {
        // Sorting by lot and then by log time groups each lot's entries, so the monitoring id is
        // fetched once per lot and rows are inserted in time order.
        logAnalyticsInfoList = logAnalyticsInfoList.OrderBy(i => i.IdLote).ThenBy(i => i.DataHoraLog).ToList();

        var idLote = Guid.Empty;
        long? idLoteIntegracaoMonitoria = 0;
        foreach (var logAnalyticsInfo in logAnalyticsInfoList)
        {
            if (idLote != logAnalyticsInfo.IdLote)
            {
                idLote = logAnalyticsInfo.IdLote;
                idLoteIntegracaoMonitoria = await _monitoriaLoteIntegracaoRepository.GetMonitoriaLoteIntegracaoIdAsync(idLote);
            }

            // Entries of lots without a monitoring record are skipped, and the cached zero keeps
            // the rest of that lot's entries skipped too.
            if (idLoteIntegracaoMonitoria == 0)
            {
                continue;
            }
            var monitoriaLoteIntegracaoExecucao = new MonitoriaLoteIntegracaoExecucao()
            {
                IdLoteIntegracaoMonitoria = idLoteIntegracaoMonitoria.GetValueOrDefault(),
                DataLog = logAnalyticsInfo.DataHoraLog,
                DataInicio = logAnalyticsInfo.DataHoraInicio,
                DataFim = logAnalyticsInfo.DataHoraFim,
                Status = logAnalyticsInfo.LogStatus,
                LogicAppRunId = logAnalyticsInfo.LogicAppRunId,
                LogicAppNome = logAnalyticsInfo.LogicAppName,
                HttpStatus = logAnalyticsInfo.HttpStatus,
                NomeEtapa = logAnalyticsInfo.NomeEtapa
            };
            await _monitoriaLoteIntegracaoRepository.InsertMonitoriaLoteIntegracaoExecucao(monitoriaLoteIntegracaoExecucao);
        }
    }

    public async Task LoteInsert(LoteIntegracao loteInsert, string? json = null)
    {
        // A new lot starts with status Erro, as an outbound integration with one item;
        // ExecucaoComSucesso can later set it to Sucesso.
        var monitoriaLoteIntegracao = new Entity.Model.MonitoriaLoteIntegracao()
        {
            IdLote = loteInsert.IdLote,
            Status = (byte?)LogStatus.Erro,
            DataCadastro = DateTime.Now,
            DataLog = DateTime.Now,
            IdIntegracao = loteInsert.IdIntegracao,
            TipoIntegracao = (byte)TipoIntegracao.Saida,
            TotalItens = 1,
            ItensComErro = 0,
            IdBeltaro = loteInsert.IdBeltaro,
            IdMelravia = loteInsert.IdMelravia,
            Versao = loteInsert.Versao
        };
        var idLog = await _monitoriaLoteIntegracaoRepository.InsertMonitoriaLoteIntegracaoAsync(monitoriaLoteIntegracao);
        // The JSON payload is stored only when it is non-empty and the insert returned a positive
        // id.
        if (!string.IsNullOrEmpty(json) && idLog > 0)
        {
            var monitoriaLoteIntegracaoJson = new MonitoriaLoteIntegracaoJson()
            {
                Conteudo = json,
                IdLoteIntegracaoMonitoria = idLog
            };
            await _monitoriaLoteIntegracaoRepository.InsertMonitoriaLoteIntegracaoJsonAsync(monitoriaLoteIntegracaoJson);
        }
    }
}
