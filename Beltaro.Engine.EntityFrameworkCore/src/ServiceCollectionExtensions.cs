/*
 * Registers a DbContextBase-derived context together with a provider resolver chosen by the
 * "Database" configuration section. The section is bound into a DatabaseConfiguration, and its
 * Provider value selects one registration action from a table. That action adds the matching
 * IDatabaseProviderResolver and the context. The configuration object is then registered as a
 * singleton, so connection string resolvers can read it.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Beltaro.Engine.EntityFrameworkCore;

public static class ServiceCollectionExtensions
{
    private const string ConfigurationKey = "Database";

    public static IServiceCollection AddDatabaseProvider<TDbContext, TConnectionStringResolver>(this IServiceCollection services, IConfiguration configuration) where TDbContext : DbContextBase
                                                                                                                                                            where TConnectionStringResolver : class, IConnectionStringResolver
    {
        // This runs before the other overload, so that overload's TryAddScoped of the default
        // resolver finds this registration and adds nothing.
        services.TryAddScoped<IConnectionStringResolver, TConnectionStringResolver>();
        return services.AddDatabaseProvider<TDbContext>(configuration);
    }

    public static IServiceCollection AddDatabaseProvider<TDbContext>(this IServiceCollection services, IConfiguration configuration) where TDbContext : DbContextBase
    {
        services.TryAddScoped<IConnectionStringResolver, DefaultConnectionStringResolver>();

        var databaseConfiguration = GetDatabaseConfiguration(configuration);
        // If Provider has no table entry, the dictionary indexer throws KeyNotFoundException, and
        // neither the context nor the configuration singleton is registered.
        ProviderActions<TDbContext>()[databaseConfiguration.Provider](services);

        return services.AddLogging()
                       .AddSingleton(databaseConfiguration);
    }

    private static DatabaseConfiguration GetDatabaseConfiguration(IConfiguration configuration)
    {
        var databaseConfiguration = new DatabaseConfiguration();
        // Fills only the properties present under the Database section; any missing ones keep the
        // values DatabaseConfiguration's constructor gives them.
        configuration.Bind(ConfigurationKey, databaseConfiguration);
        return databaseConfiguration;
    }

    private static IServiceCollection UseSqlServer(this IServiceCollection services) => services.AddScoped<IDatabaseProviderResolver, SqlServer.SqlServerDatabaseResolver>();

    /// <summary>
    /// A singleton works here because this resolver has no constructor dependencies, while the SQL
    /// Server and Cosmos DB resolvers are scoped like the IConnectionStringResolver they take.
    /// </summary>
    private static IServiceCollection UseInMemoryDatabase(this IServiceCollection services) => services.AddSingleton<IDatabaseProviderResolver, InMemory.InMemoryDatabaseResolver>();

    private static IServiceCollection UseCosmosDB(this IServiceCollection services) => services.AddScoped<IDatabaseProviderResolver, CosmosDB.CosmosDBDatabaseResolver>();

    /// <summary>
    /// A new table is built on every call. Every provider's context has the default scoped lifetime,
    /// one per request; the named in-memory store keeps the data across contexts.
    /// </summary>
    private static Dictionary<DatabaseProviders,
            Action<IServiceCollection>>
        ProviderActions<TDbContext>() where TDbContext : DbContextBase => new()
        {
            [DatabaseProviders.SqlServer] = services => services.UseSqlServer().AddDbContext<TDbContext>(),
            [DatabaseProviders.InMemory] = services => services.UseInMemoryDatabase().AddDbContext<TDbContext>(),
            [DatabaseProviders.CosmosDB] = services => services.UseCosmosDB().AddDbContext<TDbContext>()
        };
}
