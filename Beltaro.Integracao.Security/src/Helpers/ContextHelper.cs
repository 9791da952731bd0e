using Beltaro.Integracao.Security.Contracts;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Context helper registered for the request scope; the callers use none of its members yet.
    /// </summary>
    public class ContextHelper : IContextHelper
    {
    }
}
