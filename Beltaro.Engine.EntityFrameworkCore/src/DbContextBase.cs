/*
 * Base EF Core context whose provider setup comes entirely from an injected
 * IDatabaseProviderResolver, so derived contexts are registered without options and pick their
 * provider when they configure themselves.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.Engine.EntityFrameworkCore;

public class DbContextBase : DbContext
{
    private readonly IDatabaseProviderResolver databaseResolver;

    public DbContextBase(IDatabaseProviderResolver databaseResolver)
    {
        this.databaseResolver = databaseResolver;
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        databaseResolver.Resolve(optionsBuilder);
        base.OnConfiguring(optionsBuilder.EnableSensitiveDataLogging(false));
    }
}
