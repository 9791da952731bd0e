/*
 * Exposes a service collection and configuration pair; AuthenticationProviderBuilder returns the
 * pair given to its constructor.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public interface IAuthenticationProviderBuilder
    {
        IServiceCollection Services { get; }

        IConfiguration Configuration { get; }
    }
}
