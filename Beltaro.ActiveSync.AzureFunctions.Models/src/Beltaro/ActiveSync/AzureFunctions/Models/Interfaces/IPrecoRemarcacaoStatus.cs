/*
 * Updates the Remarcacao status for a pair of store ids, asynchronously.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

public interface IPrecoRemarcacaoStatus
{
    Task UpdatePrecoRemarcacaoStatus(int idBeltaro, int idMelravia);
}
