/*
 * Registers the database services for a NeoX DbContext type. AddNeoxDatabaseProvider binds the
 * Database configuration section and runs the registration action chosen by its Provider value.
 * That action adds the matching provider resolver and the scoped context. The method then adds
 * logging, the bound configuration as a singleton, the Key Vault secret client as a singleton and
 * the connection string resolver as scoped.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.EntityFrameworkCore.InMemory;
using Beltaro.Engine.EntityFrameworkCore.SqlServer;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Infrastructure.EntityFramework
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Chave do appsetting para leitura das configurações do banco
        /// </summary>
        private const string ConfigurationKey = "Database";
        public static IServiceCollection AddNeoxDatabaseProvider<TDbContext>(this IServiceCollection services, IConfiguration configuration) where TDbContext : DbContextBase
        {
            DatabaseConfiguration databaseConfiguration = GetDatabaseConfiguration(configuration);

            // A Provider with no dictionary entry makes the indexer throw KeyNotFoundException
            // before any service is registered.
            ProviderActions<TDbContext>()[databaseConfiguration.Provider](services);

            // As a singleton, the secret client reads Key Vault once per container, while each
            // scope gets its own resolver using those cached credentials.
            return services.AddLogging()
                        .AddSingleton(databaseConfiguration)
                        .AddSingleton<INeoXSecretClient, NeoXSecretClient>()
                        .AddScoped<IConnectionStringResolver, NeoXConnectionStringResolver>();
        }

        private static DatabaseConfiguration GetDatabaseConfiguration(IConfiguration configuration)
        {
            var databaseConfiguration = new DatabaseConfiguration();
            // Keys missing from the section leave the object's defaults in place; an absent
            // section gives an unbound object.
            configuration.Bind(ConfigurationKey, databaseConfiguration);
            return databaseConfiguration;
        }

        private static IServiceCollection UseSqlServer(this IServiceCollection services)=> services.AddScoped<IDatabaseProviderResolver, SqlServerDatabaseResolver>();
        private static IServiceCollection UseInMemoryDatabase(this IServiceCollection services)=>services.AddSingleton<IDatabaseProviderResolver, InMemoryDatabaseResolver>();
            
        private static IDictionary<DatabaseProviders, Action<IServiceCollection>> ProviderActions<TDbContext>() where TDbContext : DbContextBase =>
            new Dictionary<DatabaseProviders, Action<IServiceCollection>>
            {
                // The SQL Server context and its options are scoped, one per request; the
                // in-memory context too, every request's on the one named store.
                [DatabaseProviders.SqlServer] = (services) => services.UseSqlServer().AddDbContext<TDbContext>(ServiceLifetime.Scoped, ServiceLifetime.Scoped),
                [DatabaseProviders.InMemory] = (services) => services.UseInMemoryDatabase().AddDbContext<TDbContext>(ServiceLifetime.Scoped, ServiceLifetime.Scoped)
            };
    }
}
