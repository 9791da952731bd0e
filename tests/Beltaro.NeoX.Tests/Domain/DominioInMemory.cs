using AutoMapper;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Domain.Profiles;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

/// <summary>
/// The NeoXContext as the NeoX API registers it (Database:Provider=InMemory), but on a store of the
/// test's own name (the provider's resolver names one store for the whole process, which the API
/// tests read), with the mapper of every 018 profile.
/// </summary>
internal static class DominioInMemory
{
    public static ServiceProvider Build(string nomeBanco)
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["Database:Provider"] = "InMemory",
                ["Beltaro:connBeltaroOperacional:IdBeltaro"] = "7"
            })
            .Build();

        return new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddNeoxDatabaseProvider<NeoXContext>(configuration)
            .AddSingleton<IDatabaseProviderResolver>(new BancoDoTeste(nomeBanco))
            .AddSingleton(new MapperConfiguration(cfg => cfg.AddMaps(typeof(NotaFiscalSaidaProfile).Assembly)).CreateMapper())
            .BuildServiceProvider();
    }
}

internal sealed class BancoDoTeste(string nome) : IDatabaseProviderResolver
{
    public void Resolve(DbContextOptionsBuilder options) => options.UseInMemoryDatabase(nome);
}
