using Beltaro.Engine.Infrastructure.Abstraction;
using Microsoft.Extensions.DependencyInjection;
using Scrutor;

namespace Beltaro.Engine.Infrastructure
{
    public static class QueryServiceCollectionExtensions
    {
        private const string BeltaroPrefix = "Beltaro";
        public static IServiceCollection AddQuerySpecification(this IServiceCollection services)
        {
            // Append registers even when a service type is already present, so each match adds one
            // more registration; only assemblies whose full name starts with "Beltaro" are
            // scanned.
            services.Scan(scan => scan
                .FromApplicationDependencies(r => r.FullName.StartsWith(BeltaroPrefix))
                .AddClasses(x => x.AssignableToAny(typeof(IQuery<>)))
                .UsingRegistrationStrategy(RegistrationStrategy.Append)
                .AsImplementedInterfaces()
                .AsSelf()
                .WithTransientLifetime());

            return services;
        }
    }
}
