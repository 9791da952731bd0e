namespace Beltaro.DataConnect.Monitoria.Domain.Abstraction.Service;

/// <summary>
/// Sends a batch id to the event hub so that the batch is processed again.
/// </summary>
public interface IEventHubMessageService
{
    Task SendMessage(Guid idLote);
}
