using System.Net;
using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Engine.AspNetCore.Authentication.Custom;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Security;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.Tests;

public class AspNetCoreTests
{
    // The application's token check, which the engine leaves to each API: one token is valid.
    private class TokenProvider(IBeltaroPrincipal principal) : IAuthenticationProvider
    {
        public Task<bool> Authenticate(string token)
        {
            if (token == "token-valido")
                principal.SetAuthenticated("usuario", "custom auth");
            return Task.FromResult(true);
        }
    }

    private static async Task<HttpClient> StartAsync(Action<WebApplication> map)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseTestServer();
        builder.Services.AddScoped<IAuthenticationProvider, TokenProvider>();
        builder.Services.AddAuthorization();
        builder.Services.AddAuthentication(options =>
        {
            options.DefaultAuthenticateScheme = "custom auth";
            options.DefaultChallengeScheme = "custom auth";
        }).AddCustomAuth(options => { });

        var app = builder.Build();
        app.AddLxExceptionMiddleware();
        app.UseAuthentication();
        app.UseAuthorization();
        map(app);
        await app.StartAsync();
        return app.GetTestClient();
    }

    [Theory]
    [InlineData(null, HttpStatusCode.Unauthorized)]
    [InlineData("Bearer token-errado", HttpStatusCode.Unauthorized)]
    [InlineData("Bearer token-valido", HttpStatusCode.OK)]
    public async Task CustomAuthLetsOnlyAValidTokenThrough(string? authorization, HttpStatusCode expected)
    {
        var client = await StartAsync(app => app.MapGet("/protegido", () => "ok").RequireAuthorization());
        if (authorization != null)
            client.DefaultRequestHeaders.Add("Authorization", authorization);

        var response = await client.GetAsync("/protegido");

        Assert.Equal(expected, response.StatusCode);
    }

    [Fact]
    public async Task ErrorMiddlewareAnswersAppExceptionWithItsStatusAndMessage()
    {
        var client = await StartAsync(app => app.MapGet("/erro", string () =>
            throw new AppException("Usuário ou senha incorretos.", HttpStatusCode.Unauthorized)));

        var response = await client.GetAsync("/erro");

        Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        using var body = System.Text.Json.JsonDocument.Parse(await response.Content.ReadAsStringAsync());
        Assert.Equal("Usuário ou senha incorretos.", body.RootElement.GetProperty("message").GetString());
    }
}
