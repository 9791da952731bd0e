/*
 * Registers TApiService as transient, the default resolver as a singleton, and an
 * AuthenticationConfiguration bound from the "UxAuthentication" configuration section.
 */
using Beltaro.NeoX.Domain.Abstraction.Interfaces;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Domain.Services;

public static class ServiceCollectionExtensions
{
    private const string ConfigurationKey = "UxAuthentication";
    public static IServiceCollection AddAuthenticationProvider<TApiService>(this IServiceCollection services, IConfiguration configuration)
        where TApiService : ApiService
        => services.AddTransient<TApiService>()
            .AddSingleton(GetUxSecurityServiceConfiguration(services, configuration))
            .AddSingleton<IAuthenticationStringResolver, DefaultAuthenticationStringResolver>();

    /// <summary>
    /// Binding runs once, at registration, so the singleton is a snapshot that later configuration
    /// changes do not reach. Keys missing from the section keep the new object's defaults.
    /// </summary>
    private static AuthenticationConfiguration GetUxSecurityServiceConfiguration(IServiceCollection services, IConfiguration configuration)
    {
        var configurationSection = new AuthenticationConfiguration();
        configuration.Bind(ConfigurationKey, configurationSection);
        return configurationSection;
    }
}
