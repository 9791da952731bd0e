/*
 * Runs the injected provider on a token, then reports whether the injected principal counts as
 * authenticated afterwards.
 */
using Beltaro.Engine.Security;
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public class AuthenticationDirector : IAuthenticationDirector
    {
        private readonly IAuthenticationProvider provider;
        private readonly IBeltaroPrincipal principal;

        public AuthenticationDirector(IAuthenticationProvider provider, IBeltaroPrincipal principal)
        {
            this.provider = provider;
            this.principal = principal;
        }

        public async Task<bool> ExecuteProvider(string token)
        {
            await provider.Authenticate(token);

            // The answer comes from the principal, not from the bool that Authenticate returns; a
            // null principal yields false.
            return principal?.IsAuthenticated() ?? false;
        }
    }
}
