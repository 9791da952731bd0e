/*
 * Configures an EF Core options builder for Azure Cosmos DB, taking the account connection string
 * and database name from the injected IConnectionStringResolver and writing EF Core's debug-level
 * log output to the console.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Beltaro.Engine.EntityFrameworkCore.CosmosDB;

public class CosmosDBDatabaseResolver : IDatabaseProviderResolver
{
    private readonly IConnectionStringResolver connectionStringResolver;

    public CosmosDBDatabaseResolver(IConnectionStringResolver connectionStringResolver)
    {
        this.connectionStringResolver = connectionStringResolver;
    }

    public void Resolve(DbContextOptionsBuilder options)
    {
        options.LogTo(Console.WriteLine, LogLevel.Debug)
            .UseCosmos(connectionStringResolver.Resolve(), connectionStringResolver.ResolveDataBaseName());
    }
}
