// Stand-in for the maker's security library (outside code): the check of a request's token.
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Engine.AspNetCore.Authentication.Custom;
using Beltaro.Engine.Security;

namespace Beltaro.Integracao.Security.Authentication
{
    /// <summary>
    /// Checks the request's token with the sign-in token service that issued it and, when it is
    /// valid, marks the request's principal signed in under the user the token was issued to.
    /// </summary>
    public class TokenAuthenticationProvider : IAuthenticationProvider
    {
        private readonly IJwtAuthenticationService _jwtAuthenticationService;
        private readonly IBeltaroPrincipal _principal;

        public TokenAuthenticationProvider(IJwtAuthenticationService jwtAuthenticationService, IBeltaroPrincipal principal)
        {
            _jwtAuthenticationService = jwtAuthenticationService;
            _principal = principal;
        }

        public async Task<bool> Authenticate(string token)
        {
            var (valido, usuario) = await _jwtAuthenticationService.ValidateToken(token);
            if (valido)
            {
                _principal.SetAuthenticated(usuario, CustomAuthExtensions.SchemeName);
            }

            return valido;
        }
    }
}
