using Beltaro.Integracao.Security.Contracts;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Cache helper shared by all requests; the callers use none of its members yet.
    /// </summary>
    public class CacheHelper : ICacheHelper
    {
    }
}
