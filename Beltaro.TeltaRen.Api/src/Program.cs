/*
 * Entry point that builds and runs the web host and hands setup to Startup.
 * Startup.ConfigureServices fills the builder's services before Build, and Startup.Configure then
 * runs on the built app.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Api
{
    public class Program
    {
        protected Program()
        {
        }
        
        public static async Task Main(string[] args)
        {
            // The content root is the executable's directory, so content files resolve the same
            // whatever the current working directory is.
            var options = new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory,
                ApplicationName = typeof(Program).Assembly.GetName().Name
            };
            var builder = WebApplication.CreateBuilder(options);
            var startup = new Startup(builder.Configuration);
            startup.ConfigureServices(builder.Services);

            // When the process is not running as a Windows service, this call has no effect.
            builder.Host.UseWindowsService();
            builder.Services.AddControllers();

            var app = builder.Build();

            // GetRequiredService throws if no version description provider is registered, stopping
            // startup before Configure runs.
            var provider = app.Services.GetRequiredService<Asp.Versioning.ApiExplorer.IApiVersionDescriptionProvider>();
            startup.Configure(app, app.Environment, provider);

            await app.RunAsync();
        }
    }
}
