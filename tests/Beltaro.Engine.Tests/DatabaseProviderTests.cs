using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.EntityFrameworkCore.InMemory;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.Tests;

public class DatabaseProviderTests
{
    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ItemContext : DbContextBase
    {
        public ItemContext(IDatabaseProviderResolver resolver) : base(resolver) { }
        public DbSet<Item> Items { get; set; }
    }

    private static ServiceProvider Build(string provider) => new ServiceCollection()
        .AddDatabaseProvider<ItemContext>(new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Database:Provider"] = provider, ["Database:Name"] = "tests" })
            .Build())
        .BuildServiceProvider();

    [Fact]
    public void InMemoryProviderRegistersResolverAndAContextThatSavesAndReads()
    {
        using var provider = Build("InMemory");

        Assert.IsType<InMemoryDatabaseResolver>(provider.GetRequiredService<IDatabaseProviderResolver>());
        var context = provider.GetRequiredService<ItemContext>();
        context.Items.Add(new Item { Id = 1, Name = "first" });
        context.SaveChanges();

        Assert.Equal("first", provider.GetRequiredService<ItemContext>().Items.AsNoTracking().Single(i => i.Id == 1).Name);
        Assert.Equal("tests", provider.GetRequiredService<DatabaseConfiguration>().Name);
    }
}
