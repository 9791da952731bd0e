/*
 * Entry point: builds the default .NET host with web defaults, lets Startup configure services and
 * pipeline, then runs until shutdown.
 */
namespace Beltaro.NeoX.Api;
public class Program
{
    protected Program()
    {
    }

    public static void Main(string[] args)
    {
        CreateHostBuilder(args).Build().Run();
    }

    public static IHostBuilder CreateHostBuilder(string[] args) =>
        Host.CreateDefaultBuilder(args)
            .ConfigureWebHostDefaults(webBuilder =>
            {
                webBuilder.UseStartup<Startup>();
            });
}
