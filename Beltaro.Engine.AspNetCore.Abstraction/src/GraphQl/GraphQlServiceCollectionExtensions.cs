using HotChocolate.Execution.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Beltaro.Engine.AspNetCore.GraphQl
{
    public static class GraphQlServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the GraphQL server and lets the caller add its types and options to it; the
        /// service collection is handed back for further registrations.
        /// </summary>
        public static IServiceCollection AddGraphQlServices(this IServiceCollection services, Action<IRequestExecutorBuilder> configure)
        {
            configure(services.AddGraphQLServer());
            return services;
        }
    }
}
