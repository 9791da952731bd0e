/*
 * Builds a container from the real database registration with an in-memory configuration, the lot
 * query and a mapper from the lot profile. It writes three lots through the create handler and
 * reads a version back through the query handler. Both handlers get the query from one scope, so
 * they use the same scoped instance and the same store.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Domain.Profiles;
using Beltaro.NeoX.Domain.QueryHandlers;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class LoteIntegracaoHandlersTests
{
    [Fact]
    public async Task Lotes_gravados_pelo_comando_sao_lidos_pela_consulta_da_maior_versao()
    {
        // This dictionary is the only configuration source. The same object goes to the container
        // and to AddNeoxDatabaseProvider, and the store name is the class's own.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Database:Provider"] = "InMemory", ["Database:Name"] = nameof(LoteIntegracaoHandlersTests) })
            .Build();
        using var provider = new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddNeoxDatabaseProvider<NeoXContext>(configuration)
            .AddScoped<ILoteIntegracaoQuery, LoteIntegracaoQuery>()
            .AddSingleton(new MapperConfiguration(cfg => cfg.AddProfile<LoteIntegracaoProfile>()).CreateMapper())
            .BuildServiceProvider();
        using var scope = provider.CreateScope();
        // The handler is built by hand from the scope's query and mapper instead of being
        // resolved.
        var comando = new LoteIntegracaoCreateCommandHandler(scope.ServiceProvider.GetRequiredService<ILoteIntegracaoQuery>(), scope.ServiceProvider.GetRequiredService<IMapper>());

        await comando.Handle(new AddLoteIntegracaoCommand { IDIntegracao = 4, IdBeltaro = 1, IdGpcon = 9, Versao = 3 });
        await comando.Handle(new AddLoteIntegracaoCommand { IDIntegracao = 4, IdBeltaro = 1, IdGpcon = 9, Versao = 7 });
        // Integration 5 has the largest version, 11, but a different IDIntegracao. The query for
        // integration 4 must ignore it and pick 7 over 3, giving the asserted 7.
        await comando.Handle(new AddLoteIntegracaoCommand { IDIntegracao = 5, IdBeltaro = 1, IdGpcon = 9, Versao = 11 });

        var versao = await new LoteIntegracaoQueryHandler(scope.ServiceProvider.GetRequiredService<ILoteIntegracaoQuery>())
            .Handle(new LoteIntegracaoRequestQuery { idIntegracao = 4, idBeltaro = 1, idGpcon = 9 });

        Assert.Equal(7, versao);
    }
}
