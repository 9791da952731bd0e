/*
 * Publishes one event to an Azure Event Hub whose body is the UTF-8 JSON of an object holding only
 * the lot Guid. The connection string and hub name are read once from configuration in the
 * constructor. Each SendMessage call opens its own producer, builds a batch with that single
 * event, sends it and disposes the producer.
 */
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Producer;
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.Service;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Beltaro.DataConnect.Monitoria.Domain.Service;

[ExcludeFromCodeCoverage]
public class EventHubMessageService : IEventHubMessageService
{
    private readonly string _eventHubConnection;
    private readonly string _eventHubName;

    public EventHubMessageService(IConfiguration configuration)
    {
        // Missing configuration keys fall back to empty strings rather than null.
        _eventHubConnection = configuration.GetValue<string>("EventHub:Connection") ?? "";
        _eventHubName = configuration.GetValue<string>("EventHub:Name") ?? "";
    }

    public async Task SendMessage(Guid idLote)
    {
        await using var producer = new EventHubProducerClient(_eventHubConnection, _eventHubName);

        // Create a batch of events
        using var eventBatch = await producer.CreateBatchAsync();
        try
        {
            var eventData = new
            {
                IdLote = idLote,
            };
            // The body looks like {"IdLote":"<guid>"}, using Newtonsoft's default property naming.
            var eventDataJson = JsonConvert.SerializeObject(eventData);
            var eventDataBytes = new EventData(Encoding.UTF8.GetBytes(eventDataJson));
            if (!eventBatch.TryAdd(eventDataBytes))
            {
                throw new InvalidOperationException("Erro ao enviar mensagem de Retry.");
            }
        }
        finally
        {
            // Send the batch to the event hub
            await producer.SendAsync(eventBatch);
        }
        return;
    }
}
