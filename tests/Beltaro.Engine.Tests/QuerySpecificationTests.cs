using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.Tests;

public class QuerySpecificationTests
{
    public class Pedido
    {
        public int Id { get; set; }
    }

    public class PedidoContext(IDatabaseProviderResolver resolver) : DbContextBase(resolver)
    {
        public DbSet<Pedido> Pedidos { get; set; }
    }

    public class PedidoQuery(PedidoContext context) : Query<Pedido>(context);

    [Fact]
    public void AddQuerySpecificationRegistersTheProjectQueriesOverTheirContext()
    {
        using var provider = new ServiceCollection()
            .AddDatabaseProvider<PedidoContext>(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?> { ["Database:Provider"] = "InMemory", ["Database:Name"] = "pedidos" })
                .Build())
            .AddQuerySpecification()
            .BuildServiceProvider();
        var context = provider.GetRequiredService<PedidoContext>();
        context.Pedidos.Add(new Pedido { Id = 7 });
        context.SaveChanges();

        var query = provider.GetRequiredService<IQuery<Pedido>>();

        Assert.IsType<PedidoQuery>(query);
        Assert.Equal(7, query.CreateQueryable().Single().Id);
    }
}
