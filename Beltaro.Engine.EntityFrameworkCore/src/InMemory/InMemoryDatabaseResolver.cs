/*
 * Points EF Core at an in-memory store under one fixed name, shared by contexts using that name,
 * and ignores the warning about this provider skipping transactions.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Beltaro.Engine.EntityFrameworkCore.InMemory;

public class InMemoryDatabaseResolver : IDatabaseProviderResolver
{
    private const string databaseName = "InMemoryDatabase";

    public void Resolve(DbContextOptionsBuilder options)
    {
        options.UseInMemoryDatabase(databaseName).ConfigureWarnings(q => q.Ignore(InMemoryEventId.TransactionIgnoredWarning));;
    }
}
