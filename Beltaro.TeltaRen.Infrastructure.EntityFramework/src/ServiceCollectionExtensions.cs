using Beltaro.Engine.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers an ERP context on the provider named in the "Database" section
        /// (Provider, ConnectionString), with the engine's provider resolver.
        /// </summary>
        public static IServiceCollection AddErpDatabaseProvider<TDbContext>(this IServiceCollection services, IConfiguration configuration) where TDbContext : DbContextBase
            => services.AddDatabaseProvider<TDbContext>(configuration);
    }
}
