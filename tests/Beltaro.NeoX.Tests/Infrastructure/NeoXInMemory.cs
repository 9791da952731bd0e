using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Infrastructure;

/// <summary>
/// NeoXContext as the NeoX API registers it: AddNeoxDatabaseProvider with Database:Provider=InMemory.
/// </summary>
internal static class NeoXInMemory
{
    public static ServiceProvider Build()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["Database:Provider"] = "InMemory",
                // Key Vault settings as a deployment carries them: with InMemory no vault is asked.
                ["KeyVault:BaseSecretUri"] = "https://vault.invalid/",
                ["KeyVault:BaseUserId"] = "db-user",
                ["KeyVault:BasePassword"] = "db-password"
            })
            .Build();

        return new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddNeoxDatabaseProvider<NeoXContext>(configuration)
            .BuildServiceProvider();
    }
}
