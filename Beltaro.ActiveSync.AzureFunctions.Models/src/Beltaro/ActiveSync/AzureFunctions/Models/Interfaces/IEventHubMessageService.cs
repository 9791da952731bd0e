/*
 * Sends a typed item batch for an integration and store id, or a LoteRetry for an integration.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
public interface IEventHubMessageService
{
    Task SendMessage<T>(IEnumerable<T> itens, string integrationName, int idBeltaro);
    Task SendRetryMessage(LoteRetry loteRetry, string integrationName);
}
