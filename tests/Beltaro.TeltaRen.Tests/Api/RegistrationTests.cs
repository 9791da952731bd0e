/*
 * Checks that each service type the handler and repository extensions register resolves from the
 * running API's services.
 */
using Beltaro.TeltaRen.Api.ServiceCollection;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Tests.Api;

public class RegistrationTests(ApiFactory factory) : IClassFixture<ApiFactory>
{
    [Fact]
    public void Cada_handler_e_repositorio_registrado_resolve_no_servico()
    {
        // A fresh collection holds only what these two extensions add, and GetRequiredService
        // throws for any type that fails to resolve.
        var registrados = new ServiceCollection().AddHandlers().AddRepositories().Select(d => d.ServiceType).ToList();
        using var scope = factory.Services.CreateScope();

        Assert.All(registrados, tipo => Assert.NotNull(scope.ServiceProvider.GetRequiredService(tipo)));
    }
}
