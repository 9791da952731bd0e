// Stand-in for the maker's security library (outside code): the registration of its sign-in services.
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Integracao.Security.Authentication;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Integracao.Security.ServiceCollection
{
    /// <summary>
    /// Registers what the "custom auth" scheme needs to sign a request in: the sign-in token
    /// service (one for the process, so a token it issued stays known to it) and the provider that
    /// checks each request's token with it.
    /// </summary>
    public static class SecurityServiceCollectionExtensions
    {
        public static IServiceCollection AddSecurityServices(this IServiceCollection services)
        {
            return services.AddSingleton<IJwtAuthenticationService, SignInTokenService.JwtAuthenticationService>()
                .AddScoped<IAuthenticationProvider, TokenAuthenticationProvider>();
        }
    }
}
