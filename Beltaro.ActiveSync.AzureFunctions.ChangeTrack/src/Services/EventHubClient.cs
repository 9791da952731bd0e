/*
 * Builds an Event Hubs producer client for a named integration, reading its connection string and
 * hub name from configuration keys suffixed with that name.
 */
using System.Diagnostics.CodeAnalysis;
using Azure.Messaging.EventHubs.Producer;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Microsoft.Extensions.Configuration;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.Services;
[ExcludeFromCodeCoverage]
public class EventHubClient : IEventHubClient
{
    private readonly IConfiguration _configuration;
    public EventHubClient(IConfiguration configuration)
    {
        _configuration = configuration;
    }


    public EventHubProducerClient ProducerClient(string integrationName)
    {
        // For integration "Orders", this reads "EventHubConnectionOrders" and then
        // "EventHubNameOrders".
        var eventHubConnection = _configuration.GetValue<string>($"EventHubConnection{integrationName}");
        var eventHubName = _configuration.GetValue<string>($"EventHubName{integrationName}");
        // Each call creates a new client, which the caller owns.
        return new EventHubProducerClient(eventHubConnection, eventHubName);
    }

}
