/*
 * Configures an EF Core options builder for SQL Server, using only the connection string from the
 * injected IConnectionStringResolver, and writes EF Core's debug-level log output to the console.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Beltaro.Engine.EntityFrameworkCore.SqlServer;

public class SqlServerDatabaseResolver : IDatabaseProviderResolver
{
    private readonly IConnectionStringResolver connectionStringResolver;

    public SqlServerDatabaseResolver(IConnectionStringResolver connectionStringResolver)
    {
        this.connectionStringResolver = connectionStringResolver;
    }

    public void Resolve(DbContextOptionsBuilder options)
    {
        options.LogTo(Console.WriteLine, LogLevel.Debug).UseSqlServer(connectionStringResolver.Resolve());
    }
}
