using Microsoft.Azure.Functions.Worker;
using Microsoft.Azure.Functions.Worker.Invocation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

// Generated functions executor.
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp
{
    /// <summary>
    /// Extension class to add helper method to configure function executor on HostBuilder.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Azure.Functions.Worker.Sdk.Generators", "1.3.6.0")]
    public static class FunctionExecutorHostBuilderExtensions
    {
        /// <summary>
        /// Configures the IHostBuilder to use generated function executor.
        /// </summary>
        /// <param name="builder">
        /// The builder to configure.
        /// </param>
        /// <returns>
        /// The configured instance of IHostBuilder.
        /// </returns>
        public static IHostBuilder ConfigureGeneratedFunctionExecutor(this IHostBuilder builder)
        {
            return builder.ConfigureServices(s => s.AddSingleton<IFunctionExecutor, DirectFunctionExecutor>());
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Azure.Functions.Worker.Sdk.Generators", "1.3.6.0")]
    public class FunctionExecutorAutoStartup : IAutoConfigureStartup
    {
        public void Configure(IHostBuilder hostBuilder)
        {
            hostBuilder.ConfigureGeneratedFunctionExecutor();
        }
    }
}
