/*
 * Holds the service collection and configuration given to its constructor and exposes them
 * read-only, so setup code can register services and read settings through one object.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public class AuthenticationProviderBuilder : IAuthenticationProviderBuilder
    {
        public AuthenticationProviderBuilder(IServiceCollection services, IConfiguration configuration)
        {
            Services = services;
            Configuration = configuration;
        }

        public IServiceCollection Services { get; }
        public IConfiguration Configuration { get; }
    }
}
