/*
 * Exercises EventHubMessageService and PrecoRemarcacaoStatus against in-memory fakes. One fake is
 * a producer that keeps the UTF-8 text of every event it sends and notes whether it was closed;
 * the other is one object that stands for both the monitor and the change-track repository and
 * records each write. The tests check that each item goes out in its own batch with one monitor
 * record and one lot record, that an empty list leaves the producer untouched, that a retry
 * resends stored content, and how reprice statuses and versions become lot writes.
 */
using System.Text;
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Producer;
using Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Services;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria;
using Microsoft.Extensions.Logging.Abstractions;

namespace Beltaro.ActiveSync.Tests;

public class EventHubMessageServiceTests
{
    private readonly FakeProducer _producer = new();
    private readonly FakeRepositories _repos = new();

    /// <summary>
    /// The same fake fills both repository arguments, so every write lands in one place. FakeClient
    /// hands out this one producer whatever integration name is asked for.
    /// </summary>
    private EventHubMessageService Service() =>
        new(_repos, NullLogger<EventHubMessageService>.Instance, _repos, new FakeClient(_producer));

    [Fact]
    public async Task SendMessage_envia_um_lote_por_item_e_registra_cada_lote()
    {
        // Two items with distinct lot ids let the assertions match records to items by position.
        var itens = new[]
        {
            new LjvAtendimentoChange { ID_ATENDIMENTO = 1, ID_LOTE = Guid.NewGuid(), ID_INTEGRACAO = 90000 },
            new LjvAtendimentoChange { ID_ATENDIMENTO = 2, ID_LOTE = Guid.NewGuid(), ID_INTEGRACAO = 90000 },
        };

        await Service().SendMessage(itens, "Atendimento", idBeltaro: 7);

        // Two sends for two items means one batch per item. The second body holding
        // "ID_ATENDIMENTO":2 shows that items go out in order and under their own property names.
        Assert.Equal(2, _producer.Enviados.Count);
        Assert.Contains("\"ID_ATENDIMENTO\":2", _producer.Enviados[1]);
        Assert.Equal(itens.Select(i => i.ID_LOTE), _repos.Monitorados.Select(m => m.Lote.ID_LOTE));
        // The JSON stored with each monitor record is the exact text that was sent, and each lot
        // record carries the idBeltaro 7 passed in.
        Assert.Equal(_producer.Enviados, _repos.Monitorados.Select(m => m.Json));
        Assert.Equal(itens.Select(i => (i.ID_LOTE, 7)), _repos.Lotes.Select(l => (l.Lote.ID_LOTE, l.IdBeltaro)));
        Assert.True(_producer.Fechado);
    }

    [Fact]
    public async Task SendMessage_sem_itens_nao_abre_produtor()
    {
        // With no items the producer is never sent to or closed.
        await Service().SendMessage(Array.Empty<LjvAtendimentoChange>(), "Atendimento", 7);

        Assert.Empty(_producer.Enviados);
        Assert.False(_producer.Fechado);
    }

    [Fact]
    public async Task SendRetryMessage_reenvia_o_conteudo_e_atualiza_o_lote()
    {
        await Service().SendRetryMessage(new LoteRetry { IdLoteIntegracaoMonitoria = 42, Conteudo = "{\"a\":1}" }, "Atendimento");

        // The stored content goes out unchanged, and the status of record 42 is updated through
        // the long-id overload.
        Assert.Equal(["{\"a\":1}"], _producer.Enviados);
        Assert.Equal([42L], _repos.StatusAtualizado);
    }

    [Fact]
    public async Task UpdatePrecoRemarcacaoStatus_grava_o_status_de_cada_lote_e_um_lote_com_a_maior_versao()
    {
        // The status/version pairs are (1,7), (4,9), (5,8) and (0,2); their order is the order in
        // which status writes are expected.
        var remarcacoes = new (short Status, long Versao)[] { (1, 7), (4, 9), (5, 8), (0, 2) }
            .Select(r => new PrdRemarcacaoStgChange { ID_LOTE = Guid.NewGuid(), STATUS_PROCESSAMENTO = r.Status, VERSAO = r.Versao }).ToList();
        _repos.Remarcacoes.AddRange(remarcacoes);

        // Arguments 7 and 3 come back as the lot's IdBeltaro and ID_MELRAVIA in the assertion
        // below.
        await new PrecoRemarcacaoStatus(_repos, _repos).UpdatePrecoRemarcacaoStatus(7, 3);

        // Statuses 1-2 are rejected (3), 3-4 processed (4), 5 acknowledged (5), any other 0.
        Assert.Equal(remarcacoes.Select(r => r.ID_LOTE).Zip([3, 4, 5, 0]), _repos.StatusPorLote);
        // A single lot covers all four changes, with integration id 80002 and VERSAO 9, the
        // largest of 7, 9, 8 and 2.
        var lote = Assert.Single(_repos.Lotes);
        Assert.Equal((80002, 9L, 3, 7), (lote.Lote.ID_INTEGRACAO, lote.Lote.VERSAO, lote.Lote.ID_MELRAVIA, lote.IdBeltaro));
    }

    private class FakeClient(EventHubProducerClient producer) : IEventHubClient
    {
        public EventHubProducerClient ProducerClient(string integrationName) => producer;
    }

    /// <summary>
    /// Built on EventHubProducerClient's parameterless constructor, it overrides only batch
    /// creation, sending and closing.
    /// </summary>
    private class FakeProducer : EventHubProducerClient
    {
        public List<string> Enviados { get; } = [];
        public bool Fechado { get; private set; }
        /// <summary>
        /// Events accepted by the batch are stored in this list by EventHubsModelFactory. The list
        /// is replaced on every CreateBatchAsync, so SendAsync reads only the latest batch and
        /// needs a batch created first.
        /// </summary>
        private List<EventData> _lote;

        public override ValueTask<EventDataBatch> CreateBatchAsync(CancellationToken cancellationToken = default)
        {
            _lote = [];
            // The batch size limit is 1024 * 1024 bytes, 1 MiB; events that fit are kept in _lote.
            return ValueTask.FromResult(EventHubsModelFactory.EventDataBatch(1024 * 1024, _lote));
        }

        public override Task SendAsync(EventDataBatch eventBatch, CancellationToken cancellationToken = default)
        {
            // Decodes each event body back to text so the tests can compare it with JSON.
            Enviados.AddRange(_lote.Select(e => Encoding.UTF8.GetString(e.EventBody.ToArray())));
            return Task.CompletedTask;
        }

        public override Task CloseAsync(CancellationToken cancellationToken = default)
        {
            Fechado = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Queries the tests don't use throw NotImplementedException, so a test fails if the code under
    /// test reaches them.
    /// </summary>
    private class FakeRepositories : IMonitorRepository, IChangeTrackRepository
    {
        public List<(LoteIntegracao Lote, string Json)> Monitorados { get; } = [];
        public List<(LoteIntegracao Lote, int IdBeltaro)> Lotes { get; } = [];
        public List<long> StatusAtualizado { get; } = [];
        public List<PrdRemarcacaoStgChange> Remarcacoes { get; } = [];
        /// <summary>
        /// Holds status writes from the Guid overload, kept apart from StatusAtualizado, which
        /// holds the long-id overload's writes.
        /// </summary>
        public List<(Guid, int)> StatusPorLote { get; } = [];

        public Task InsertMonitoriaLoteIntegracao(LoteIntegracao loteIntegracao, string json) { Monitorados.Add((loteIntegracao, json)); return Task.CompletedTask; }
        public Task InsertLoteIntegracao(LoteIntegracao loteIntegracao, int _idBeltaro) { Lotes.Add((loteIntegracao, _idBeltaro)); return Task.CompletedTask; }
        public Task UpdateMonitoriaLoteIntegracaoStatus(long idLoteIntegracaoMonitoria) { StatusAtualizado.Add(idLoteIntegracaoMonitoria); return Task.CompletedTask; }

        public Task<LoteRetry> GetLoteRetryInfo(Guid idLote) => throw new NotImplementedException();
        public Task UpdateMonitoriaLoteIntegracaoStatus(Guid idLote, int status) { StatusPorLote.Add((idLote, status)); return Task.CompletedTask; }
        public Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoChanges(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<StkRomaneioChange>> GetStkRomaneioChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<TbcFilialChange>> GetStkTbcFilialChangesChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<PrdProdutosChange>> GetStkPrdProdutosChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<PrdSkuPrecoChange>> GetPrdSkuPrecoChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<StkRomaneioAjusteChange>> GetStkRomaneioAjusteChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<StkEstoqueChange>> GetStkEstoqueChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaChange(int a, int b, string c, int d = 1000, List<int> e = null) => throw new NotImplementedException();
        public Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaChange(int a, int b, string c, int d = 1000, List<int> e = null) => throw new NotImplementedException();
        public Task<IEnumerable<CrmClientesChange>> GetCrmClientesChange(int a, int b, string c, int d = 1000, List<int> e = null) => throw new NotImplementedException();
        public Task<IEnumerable<CrmClientesUxToErpChange>> GetCrmClientesUxToErpChange(int a, int b, string c, int d = 1000, List<int> e = null) => throw new NotImplementedException();
        public Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaConsumivel(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaConsumivel(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<LjvCaixaCtrlChange>> GetLjvCaixaCtrlChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<LjvCaixaLancamentoChange>> GetLjvCaixaLancamentoChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        /// <summary>
        /// Returns the Remarcacoes list whatever the arguments; it is the only change query here
        /// that gives data.
        /// </summary>
        public Task<IEnumerable<PrdRemarcacaoStgChange>> GetPrdRemarcacaoStgChange(int a, int b) => Task.FromResult<IEnumerable<PrdRemarcacaoStgChange>>(Remarcacoes);
        public Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoClarityChanges(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
        public Task<IEnumerable<PrdSkuEpcChange>> GetPrdSkuEpcChange(int a, int b, string c, int d = 1000) => throw new NotImplementedException();
    }
}
