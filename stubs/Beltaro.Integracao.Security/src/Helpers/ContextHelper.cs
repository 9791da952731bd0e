// Stand-in for the maker's security library (outside code): its context helper.
using Beltaro.Integracao.Security.Contracts;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Context helper, a new one for each use; the callers use none of its members.
    /// </summary>
    public class ContextHelper : IContextHelper
    {
    }
}
