/*
 * Checks that every service the API registers from the domain assembly resolves in a request
 * scope.
 */
using Beltaro.NeoX.Domain.CommandHandlers;
using Beltaro.NeoX.Tests.Api;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Tests.Domain;

public class ContainerDaApiTests
{
    [Fact]
    public void Cada_servico_do_dominio_que_a_api_registra_e_resolvido_no_escopo_de_uma_requisicao()
    {
        IServiceCollection? servicos = null;
        using var factory = new NeoXApiFactory().WithWebHostBuilder(b => b.ConfigureServices(s => servicos = s));
        // Reading Services builds the host, which runs the ConfigureServices callback and fills
        // servicos before it is read below.
        using var escopo = factory.Services.CreateScope();

        var doDominio = servicos!.Where(d => d.ImplementationType?.Assembly == typeof(ClienteCommandHandler).Assembly).ToList();

        // Makes sure the filter found something, so Assert.All cannot pass on an empty list.
        Assert.Contains(doDominio, d => d.ImplementationType == typeof(AddPrdTabelaPrecoCommandHandler));
        Assert.All(doDominio, d => Assert.NotNull(escopo.ServiceProvider.GetRequiredService(d.ServiceType)));
    }
}
