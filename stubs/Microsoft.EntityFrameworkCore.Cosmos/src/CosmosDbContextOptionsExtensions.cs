// Stand-in for the Microsoft.EntityFrameworkCore.Cosmos package, which is not served here.
// UseCosmos keeps the package's call shape and hands on to the InMemory provider, one store per database name.
namespace Microsoft.EntityFrameworkCore;

public static class CosmosDbContextOptionsExtensions
{
    public static DbContextOptionsBuilder UseCosmos(this DbContextOptionsBuilder optionsBuilder, string connectionString, string databaseName)
        => optionsBuilder.UseInMemoryDatabase(databaseName);
}
