/*
 * Lists the selectable database backends: in-memory, SQL Server and Cosmos DB.
 */
namespace Beltaro.Engine.EntityFrameworkCore.Abstraction;

public enum DatabaseProviders
{
    InMemory,
    SqlServer,
    CosmosDB
}
