/*
 * Runs an LxHttpRequest against a chosen Sistema, yielding a string asynchronously.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Helpers;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

public interface ILxHttpClient
{
    Task<string> ExecuteAsync(LxHttpRequest request, Sistema sistema);
}
