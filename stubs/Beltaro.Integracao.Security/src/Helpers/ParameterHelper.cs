// Stand-in for the maker's security library (outside code): its parameter helper.
using Beltaro.Integracao.Security.Contracts;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Parameter helper, a new one for each use; the callers use none of its members.
    /// </summary>
    public class ParameterHelper : IParameterHelper
    {
    }
}
