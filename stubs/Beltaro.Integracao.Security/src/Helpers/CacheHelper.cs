// Stand-in for the maker's security library (outside code): its cache helper.
using Beltaro.Integracao.Security.Contracts;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Cache helper shared by all requests; the callers use none of its members.
    /// </summary>
    public class CacheHelper : ICacheHelper
    {
    }
}
