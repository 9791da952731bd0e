/*
 * Synchronously returns a T built from an API url and a parameter string.
 */
using Microsoft.Extensions.Logging;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

public interface IGetDataService
{
    T GetData<T>(string apiUrl, string apiParameters, ILogger log, string functionName);
}
