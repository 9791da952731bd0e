/*
 * Drives LogMonitoriaService against in-memory fakes of the monitoring repository and the event
 * hub, using an HTTP context whose headers the service reads. Each fake returns the values a test
 * seeds in its public fields and records every write in lists. The assertions therefore check
 * which rows, status changes, retry counts and hub messages a call produced. xUnit builds a new
 * class instance per test, so these fields start empty each time. The tests cover error logging
 * with retry rules, execution logging per lot, inserting a lot with its JSON, and marking a lot
 * successful.
 */
using System.Text.Json;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Repository;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Service;
using Beltaro.DataConnect.Monitoria.Domain.Service;
using Beltaro.DataConnect.Monitoria.Entity.Enums;
using Beltaro.DataConnect.Monitoria.Entity.Model;
using Microsoft.AspNetCore.Http;

namespace Beltaro.DataConnect.Monitoria.Tests;

public class LogMonitoriaServiceTests
{
    private readonly FakeRepository _repo = new();
    private readonly FakeEventHub _hub = new();
    private readonly DefaultHttpContext _http = new();

    /// <summary>
    /// Each call creates a new service, but all of them share the same fakes and context, so
    /// headers set before the call are what it sees.
    /// </summary>
    private LogMonitoriaService Service() =>
        new(_repo, new HttpContextAccessor { HttpContext = _http }, _hub);

    /// <summary>
    /// Each step string becomes one parsed JSON element in RESULT, in the order given.
    /// </summary>
    private static LogErroLogicApp Erro(Guid idLote, params string[] steps) => new()
    {
        ID_LOTE = idLote,
        RESULT = steps.Select(s => JsonDocument.Parse(s).RootElement).ToList()
    };

    /// <summary>
    /// Four step shapes: a success, a failure with code ActionFailed, a failure whose text sits in
    /// outputs[0].outputs.body, and a timeout whose error is an object with a message.
    /// </summary>
    private const string StepsJson1 = """{"name":"Ok","status":"Succeeded"}""";
    private const string StepsJson2 = """{"name":"Pai","status":"Failed","code":"ActionFailed","error":"x"}""";
    private const string StepsJson3 = """{"name":"Post","status":"Failed","code":"BadRequest","outputs":[{"outputs":{"body":"Timeout ao gravar"}}]}""";
    private const string StepsJson4 = """{"name":"Get","status":"TimedOut","code":"Timeout","error":{"message":"sem resposta"}}""";

    [Fact]
    public async Task LogErro_grava_erros_das_etapas_falhas_e_envia_retry()
    {
        var idLote = Guid.NewGuid();
        // The run id is read from this request header; the test that omits it expects nothing
        // written.
        _http.Request.Headers["X-Ms-Workflow-Run-Id"] = "run-1";
        // Retries 2 is below QtdeRetries 3, so a retry is still allowed.
        _repo.Lote = new MonitoriaLoteIntegracao { IdLoteIntegracaoMonitoria = 7, IdLote = idLote, IdIntegracao = 3, Retries = 2 };
        _repo.Desc = new MonitoriaDescIntegracao { IdIntegracao = 3, QtdeRetries = 3 };
        // This rule is upper case while the error text reads "Timeout ao gravar", so the expected
        // match ignores case.
        _repo.RetryInfo = ["TIMEOUT"];

        await Service().LogErro(Erro(idLote, StepsJson1, StepsJson2, StepsJson3, StepsJson4));

        // Only failed steps are kept, and the ActionFailed one is skipped as well, which leaves
        // Post and Get in source order.
        Assert.Equal(["Post", "Get"], _repo.Erros.Select(e => e.NomeEtapa));
        Assert.Equal("Timeout ao gravar", _repo.Erros[0].Erro);
        Assert.Contains("sem resposta", _repo.Erros[1].Erro);
        Assert.All(_repo.Erros, e => Assert.Equal(("run-1", 7L), (e.LogicAppRunId, e.IdLoteIntegracaoMonitoria)));
        // One Erro status update per recorded error, both for lot 7.
        Assert.Equal([(7L, LogStatus.Erro), (7L, LogStatus.Erro)], _repo.Status);
        // Only the first message matches a retry rule.
        Assert.Equal([idLote], _hub.Enviados);
        // The retry both sends the lot's Guid to the hub and increments the counter of monitoring
        // id 7.
        Assert.Equal([7L], _repo.RetryCount);
    }

    [Fact]
    public async Task LogErro_nao_faz_retry_quando_atingiu_o_limite()
    {
        _http.Request.Headers["X-Ms-Workflow-Run-Id"] = "run-1";
        // Retries equals QtdeRetries, so even a matching "timeout" rule must not send or count a
        // retry, yet the error itself is still stored.
        _repo.Lote = new MonitoriaLoteIntegracao { IdLoteIntegracaoMonitoria = 7, IdIntegracao = 3, Retries = 3 };
        _repo.Desc = new MonitoriaDescIntegracao { IdIntegracao = 3, QtdeRetries = 3 };
        _repo.RetryInfo = ["timeout"];

        await Service().LogErro(Erro(Guid.NewGuid(), StepsJson3));

        Assert.Single(_repo.Erros);
        Assert.Empty(_hub.Enviados);
        Assert.Empty(_repo.RetryCount);
    }

    [Fact]
    public async Task LogErro_sem_run_id_nao_grava()
    {
        // No header is set here, so the run id is missing and neither errors nor status changes
        // are expected.
        _repo.Lote = new MonitoriaLoteIntegracao { IdLoteIntegracaoMonitoria = 7 };

        await Service().LogErro(Erro(Guid.NewGuid(), StepsJson3));

        Assert.Empty(_repo.Erros);
        Assert.Empty(_repo.Status);
    }

    [Fact]
    public async Task LogExecucao_grava_por_lote_em_ordem_e_ignora_lote_sem_monitoria()
    {
        var conhecido = Guid.NewGuid();
        // Only this Guid has a monitoring id. The fake returns 0 for any other, and the log for
        // that other lot is expected to be dropped.
        _repo.Ids[conhecido] = 11;
        var t = new DateTime(2024, 1, 1, 10, 0, 0);
        var logs = new List<LogAnalyticsInfo>
        {
            new() { IdLote = conhecido, DataHoraLog = t.AddMinutes(2), NomeEtapa = "B", LogStatus = LogStatus.Fim, LogicAppName = "la", HttpStatus = 200 },
            new() { IdLote = Guid.NewGuid(), DataHoraLog = t, NomeEtapa = "X" },
            new() { IdLote = conhecido, DataHoraLog = t, NomeEtapa = "A", LogicAppRunId = "r" },
        };

        await Service().LogExecucao(logs);

        // A at t is written before B at t + 2 minutes although B comes first in the list, so rows
        // are expected sorted by DataHoraLog.
        Assert.Equal(["A", "B"], _repo.Execucoes.Select(e => e.NomeEtapa));
        Assert.All(_repo.Execucoes, e => Assert.Equal(11, e.IdLoteIntegracaoMonitoria));
        // Fields of the second log carry over: LogicAppName to LogicAppNome, HttpStatus as is, and
        // LogStatus to Status.
        Assert.Equal(("la", 200, LogStatus.Fim), (_repo.Execucoes[1].LogicAppNome, _repo.Execucoes[1].HttpStatus, _repo.Execucoes[1].Status));
    }

    [Fact]
    public async Task LoteInsert_grava_lote_de_saida_com_erro_e_o_json()
    {
        var lote = new LoteIntegracao { IdLote = Guid.NewGuid(), IdIntegracao = 90000, IdBeltaro = 1, IdMelravia = 2, Versao = 99 };
        // This is the id the insert returns, and the JSON row must carry it.
        _repo.NovoId = 42;

        await Service().LoteInsert(lote, "{\"a\":1}");

        var m = Assert.Single(_repo.Lotes);
        // A new outbound lot is expected to start in status Erro with one item and to keep the
        // given version.
        Assert.Equal((lote.IdLote, (byte?)LogStatus.Erro, (byte)TipoIntegracao.Saida, 1, 99L), (m.IdLote, m.Status, m.TipoIntegracao, m.TotalItens, m.Versao));
        var json = Assert.Single(_repo.Jsons);
        Assert.Equal((42L, "{\"a\":1}"), (json.IdLoteIntegracaoMonitoria, json.Conteudo));
    }

    [Fact]
    public async Task ExecucaoComSucesso_atualiza_somente_lote_monitorado()
    {
        var conhecido = Guid.NewGuid();
        _repo.Ids[conhecido] = 5;

        // The unknown Guid resolves to 0 and causes no update; only the known one yields (5,
        // Sucesso).
        await Service().ExecucaoComSucesso(Guid.NewGuid());
        await Service().ExecucaoComSucesso(conhecido);

        Assert.Equal([(5L, LogStatus.Sucesso)], _repo.Status);
    }

    /// <summary>
    /// Records each Guid sent, in order, instead of publishing it.
    /// </summary>
    private class FakeEventHub : IEventHubMessageService
    {
        public List<Guid> Enviados { get; } = [];
        public Task SendMessage(Guid idLote) { Enviados.Add(idLote); return Task.CompletedTask; }
    }

    /// <summary>
    /// The seeded fields answer the reads and ignore their arguments, except the Guid lookup in
    /// Ids. The list fields collect every write.
    /// </summary>
    private class FakeRepository : IMonitoriaLoteIntegracaoRepository
    {
        public MonitoriaLoteIntegracao Lote;
        public MonitoriaDescIntegracao Desc;
        public List<string> RetryInfo = [];
        public Dictionary<Guid, long> Ids = [];
        public long NovoId;
        public List<MonitoriaLoteIntegracaoErro> Erros = [];
        public List<MonitoriaLoteIntegracaoExecucao> Execucoes = [];
        public List<MonitoriaLoteIntegracao> Lotes = [];
        public List<MonitoriaLoteIntegracaoJson> Jsons = [];
        public List<(long, LogStatus)> Status = [];
        public List<long> RetryCount = [];

        public Task<MonitoriaLoteIntegracao> GetMonitoriaLoteIntegracaoAsync(Guid idLote) => Task.FromResult(Lote);
        /// <summary>
        /// GetValueOrDefault gives 0 for an unregistered Guid, which the tests expect the service
        /// to treat as an unmonitored lot.
        /// </summary>
        public Task<long> GetMonitoriaLoteIntegracaoIdAsync(Guid idLote) => Task.FromResult(Ids.GetValueOrDefault(idLote));
        public Task UpdateStatusLoteIntegracaoAsync(long id, LogStatus logStatus) { Status.Add((id, logStatus)); return Task.CompletedTask; }
        public Task InsertMonitoriaLoteIntegracaoExecucao(MonitoriaLoteIntegracaoExecucao e) { Execucoes.Add(e); return Task.CompletedTask; }
        public Task InsertMonitoriaLoteIntegracaoErro(MonitoriaLoteIntegracaoErro e) { Erros.Add(e); return Task.CompletedTask; }
        /// <summary>
        /// Returns NovoId whatever the row holds.
        /// </summary>
        public Task<long> InsertMonitoriaLoteIntegracaoAsync(MonitoriaLoteIntegracao m) { Lotes.Add(m); return Task.FromResult(NovoId); }
        public Task InsertMonitoriaLoteIntegracaoJsonAsync(MonitoriaLoteIntegracaoJson j) { Jsons.Add(j); return Task.CompletedTask; }
        public Task<MonitoriaDescIntegracao> GetMonitoriaDescIntegracao(int idIntegracao) => Task.FromResult(Desc);
        public Task UpdateMonitoriaLoteIntegracaoRetryCount(long id) { RetryCount.Add(id); return Task.CompletedTask; }
        public Task<List<string>> GetMonitoriaRetryInfo() => Task.FromResult(RetryInfo);
    }
}
