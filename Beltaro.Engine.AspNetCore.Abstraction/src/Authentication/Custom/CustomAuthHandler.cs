/*
 * The director and the principal are both taken from the request's own service scope. The
 * principal read after the director has accepted the token is therefore the one belonging to this
 * request, and its identity becomes the ticket's.
 */
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Engine.Security;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Authentication.Custom
{
    /// <summary>
    /// Takes the token from the Authorization header (with or without the "Bearer " prefix) and
    /// lets the authentication director decide. No header means no result, so [Authorize] answers
    /// 401; a token the director refuses fails.
    /// </summary>
    public class CustomAuthHandler : AuthenticationHandler<CustomAuthOptions>
    {
        private const string BearerPrefix = "Bearer ";

        public CustomAuthHandler(IOptionsMonitor<CustomAuthOptions> options, ILoggerFactory logger, UrlEncoder encoder)
            : base(options, logger, encoder)
        {
        }

        protected override async Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            // When there are several Authorization values, the conversion joins them with commas
            // into one text.
            string token = Request.Headers.Authorization;
            if (string.IsNullOrWhiteSpace(token))
            {
                return AuthenticateResult.NoResult();
            }

            // The check ignores case, so "bearer abc" is also stripped, but "Bearer" with no space
            // after it is not.
            if (token.StartsWith(BearerPrefix, System.StringComparison.OrdinalIgnoreCase))
            {
                token = token.Substring(BearerPrefix.Length);
            }

            var director = Context.RequestServices.GetRequiredService<IAuthenticationDirector>();
            // Trim removes blanks left around the token: "Bearer   abc " reaches the director as
            // "abc".
            if (!await director.ExecuteProvider(token.Trim()))
            {
                return AuthenticateResult.Fail("Token inválido.");
            }

            var principal = Context.RequestServices.GetRequiredService<IBeltaroPrincipal>();
            var user = new ClaimsPrincipal(new ClaimsIdentity(principal.Identity));
            return AuthenticateResult.Success(new AuthenticationTicket(user, Scheme.Name));
        }
    }
}
