/*
 * Publishes items to an Event Hub chosen by integration name, sending one item per batch, then
 * records each sent item in the monitoring and change-tracking repositories. SendMessage
 * serializes each item to JSON, sends it, and then writes a monitoring row with the JSON payload
 * and an integration-batch row carrying the given id. SendRetryMessage resends stored content from
 * a retry record and then updates the status of its monitoring row. Both methods log and rethrow
 * failures and close the producer once it is created.
 */
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Producer;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Services
{
    public class EventHubMessageService : IEventHubMessageService
    {
        private IChangeTrackRepository _changeTrackRepository;
        private Microsoft.Extensions.Logging.ILogger<EventHubMessageService> _logger;
        private IMonitorRepository _monitorRepository;
        private IEventHubClient _eventHubClient;
        public EventHubMessageService(IChangeTrackRepository changeTrackRepository, Microsoft.Extensions.Logging.ILogger<EventHubMessageService> logger, IMonitorRepository monitorRepository, IEventHubClient eventHubClient)
        {
            _changeTrackRepository = changeTrackRepository;
            _logger = logger;
            _monitorRepository = monitorRepository;
            _eventHubClient = eventHubClient;
        }
        public async Task SendMessage<T>(IEnumerable<T> itens, string integrationName, int idBeltaro)
        {
            // An empty sequence skips creating the producer, so nothing is opened or closed.
            if (itens.Any())
            {
                var producer = _eventHubClient.ProducerClient(integrationName);
                try
                {
                    // Declaring item as dynamic makes the repository calls bind at runtime to the
                    // item's actual type.
                    foreach (dynamic item in itens)
                    {
                        
                        using EventDataBatch eventBatch = await producer.CreateBatchAsync();

                        string message = JsonConvert.SerializeObject(item);
                        
                        EventData eventData = new EventData(Encoding.UTF8.GetBytes(message));

                        // Each item gets a fresh batch, so TryAdd fails only when one serialized
                        // item is too large for a batch; the throw stops the loop, leaving earlier
                        // items sent and recorded and later ones unsent.
                        if (!eventBatch.TryAdd(eventData))
                        {
                            throw new InvalidOperationException($"Erro ao enviar mensagem - EventHubName: {integrationName}.");
                        }
                        // The repository writes follow SendAsync, so an item is recorded only
                        // after it is published; if a write fails, the event has already gone out.
                        await producer.SendAsync(eventBatch);
                        await _monitorRepository.InsertMonitoriaLoteIntegracao(item, message);
                        await _changeTrackRepository.InsertLoteIntegracao(item, idBeltaro);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.ToString());
                    // A bare throw keeps the original stack trace for the caller after logging.
                    throw;
                }
                finally
                {
                    await producer.CloseAsync();
                }
            }
        }
        public async Task SendRetryMessage(LoteRetry loteRetry, string integrationName)
        {
            var producer = _eventHubClient.ProducerClient(integrationName);
            try
            {
                using EventDataBatch eventBatch = await producer.CreateBatchAsync();
                // The stored content is UTF-8 encoded and sent as is, without serializing it
                // again.
                EventData eventData = new EventData(Encoding.UTF8.GetBytes(loteRetry.Conteudo));
                if (!eventBatch.TryAdd(eventData))
                {
                    throw new InvalidOperationException($"Erro ao enviar mensagem - EventHubName: {integrationName}.");
                }

                await producer.SendAsync(eventBatch);
                // The monitoring status changes only after the send succeeds, so a failed retry
                // leaves the row unchanged.
                await _monitorRepository.UpdateMonitoriaLoteIntegracaoStatus(loteRetry.IdLoteIntegracaoMonitoria);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.ToString());
                throw;
            }
            finally
            {
                await producer.CloseAsync();
            }
        }
    }
}
