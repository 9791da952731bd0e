/*
 * Extends IPrincipal with setting an identity and checking authentication.
 */
using System.Security.Principal;

namespace Beltaro.Engine.Security
{
    public interface IBeltaroPrincipal : IPrincipal
    {
        void SetAuthenticated(string name, string type);
        bool IsAuthenticated();
    }
}
