/*
 * Returns the connection string and database name straight from the bound DatabaseConfiguration.
 * It is the resolver that gets registered when the caller does not supply its own
 * IConnectionStringResolver.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;

namespace Beltaro.Engine.EntityFrameworkCore;

public class DefaultConnectionStringResolver : IConnectionStringResolver
{
    private readonly DatabaseConfiguration databaseConfiguration;

    public DefaultConnectionStringResolver(DatabaseConfiguration databaseConfiguration)
    {
        this.databaseConfiguration = databaseConfiguration;
    }

    public string Resolve()
    {
        return databaseConfiguration.ConnectionString;
    }

    public string ResolveDataBaseName()
    {
        return databaseConfiguration.Name;
    }
}
