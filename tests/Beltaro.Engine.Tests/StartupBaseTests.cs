using Asp.Versioning;
using Asp.Versioning.ApiExplorer;
using Beltaro.Engine.AspNetCore;
using Beltaro.Engine.AspNetCore.GraphQl;
using Beltaro.Engine.AspNetCore.Swagger;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.Tests;

public class SaudeQuery
{
    public string Status() => "ok";
}

[ApiController]
[Route("v{version:apiVersion}/[controller]")]
[ApiVersion("1.0")]
public class SaudeController : ControllerBase
{
    [HttpGet]
    public string Get() => "ok";
}

public class StartupBaseTests
{
    // Started the way the TeltaRen API's Program does it: the Startup maps no endpoint itself.
    private class Startup(IConfiguration configuration) : BeltaroStartupBase(configuration)
    {
        public override void ConfigureServices(IServiceCollection services)
        {
            services.AddSwaggerConfiguration(options => { });
            services.AddGraphQlServices(s => s.AddQueryType<SaudeQuery>())
                .AddControllers().AddApplicationPart(typeof(Startup).Assembly);
            base.ConfigureServices(services);
        }

        public override void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
        {
            app.UseSwaggerConfiguration(provider);
            app.UseRouting();
            base.Configure(app, env, provider);
        }
    }

    [Fact]
    public async Task BaseGivesTheVersionProviderAndMapsControllersAndGraphQl()
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseTestServer();
        var startup = new Startup(builder.Configuration);
        startup.ConfigureServices(builder.Services);
        var app = builder.Build();
        startup.Configure(app, app.Environment, app.Services.GetRequiredService<IApiVersionDescriptionProvider>());
        await app.StartAsync();
        var client = app.GetTestClient();

        Assert.Equal("ok", await client.GetStringAsync("/v1/Saude"));
        Assert.Contains("/v1/Saude", await client.GetStringAsync("/swagger/v1/swagger.json"));
        Assert.Contains("\"status\":\"ok\"", await client.GetStringAsync("/graphql?query=%7Bstatus%7D"));
    }
}
