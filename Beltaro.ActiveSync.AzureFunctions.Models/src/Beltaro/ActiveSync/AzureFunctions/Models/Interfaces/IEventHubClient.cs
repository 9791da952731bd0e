/*
 * Supplies the Event Hubs producer client for a named integration.
 */
using Azure.Messaging.EventHubs.Producer;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
public interface IEventHubClient
{
    EventHubProducerClient ProducerClient(string integrationName);
}
