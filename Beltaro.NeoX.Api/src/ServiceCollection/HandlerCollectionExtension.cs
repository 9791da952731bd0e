/*
 * Registers query handlers with the dependency-injection container, keyed by the request and
 * result types each one handles.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.QueryHandlers;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Api.ServiceCollection
{
    public static class HandlerCollectionExtension
    {
        /// <summary>
        /// Handlers are added as scoped, so a single instance serves one scope, which is usually
        /// one web request.
        /// </summary>
        public static IServiceCollection AddHandlers(this IServiceCollection services)
        {
            // Queries
            services.AddScoped<IQueryHandler<StkSaldoSkuBloqueadoRequestQuery, List<StkSaldoSkuBloqueadoView>>, StkSaldoSkuBloqueadoQueryHandler>();

            // Returning the same collection lets callers chain further registrations.
            return services;
        }
    }
}
