/*
 * Registers AutoMapper with the service collection, scanning every assembly already loaded in the
 * current app domain, and returns the same collection.
 */
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Beltaro.TeltaRen.Domain.Abstraction
{
    public static class AutoMapperConfig
    {
        public static IServiceCollection AddAutoMapperConfiguration(this IServiceCollection services)
        {
            services.AddAutoMapper(AppDomain.CurrentDomain.GetAssemblies());
            return services;
        }
    }
}
