using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Program = Beltaro.TeltaRen.Api.Program;

namespace Beltaro.TeltaRen.Tests.Api;

/// <summary>
/// The service as Program.Main builds it, in the Development environment (so a failing job answers
/// with its exception text), with the services resolved per request as in a plain `dotnet run`.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
        => builder.UseDefaultServiceProvider(o => o.ValidateOnBuild = false);
}
