/*
 * Builds one Swagger document per API version that API versioning reports, and serves one Swagger
 * UI entry per version. AddSwaggerConfiguration registers VersionedSwaggerOptions, which the
 * options system runs when SwaggerGenOptions are built, so the versions are read then and not at
 * registration. UseSwaggerConfiguration reads the same group names again, so each UI entry points
 * at a document of the same name.
 */
using Asp.Versioning.ApiExplorer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;

namespace Beltaro.Engine.AspNetCore.Swagger
{
    /// <summary>
    /// One Swagger document per API version that API versioning reports, plus whatever the caller
    /// adds through setupAction (security schemes, filters).
    /// </summary>
    public static class SwaggerConfiguration
    {
        public static IServiceCollection AddSwaggerConfiguration(this IServiceCollection services, Action<SwaggerGenOptions> setupAction)
        {
            // Transient is enough because the options system builds SwaggerGenOptions once and
            // caches the result.
            services.AddTransient<IConfigureOptions<SwaggerGenOptions>, VersionedSwaggerOptions>();
            return services.AddSwaggerGen(setupAction);
        }

        public static IApplicationBuilder UseSwaggerConfiguration(this IApplicationBuilder app, IApiVersionDescriptionProvider provider)
        {
            app.UseSwagger();
            // Each UI entry is built from a group name; a group such as v1 gives
            // /swagger/v1/swagger.json with the label V1.
            return app.UseSwaggerUI(options =>
            {
                foreach (var description in provider.ApiVersionDescriptions)
                {
                    options.SwaggerEndpoint($"/swagger/{description.GroupName}/swagger.json", description.GroupName.ToUpperInvariant());
                }
            });
        }

        /// <summary>
        /// Needs the provider, which the version explorer registration supplies, and takes the
        /// document title from the host's application name.
        /// </summary>
        private sealed class VersionedSwaggerOptions(IApiVersionDescriptionProvider provider, IHostEnvironment environment) : IConfigureOptions<SwaggerGenOptions>
        {
            public void Configure(SwaggerGenOptions options)
            {
                foreach (var description in provider.ApiVersionDescriptions)
                {
                    // The document name must equal the group name, because by default Swashbuckle
                    // puts an action in the document whose name matches its group.
                    options.SwaggerDoc(description.GroupName, new OpenApiInfo
                    {
                        Title = environment.ApplicationName,
                        Version = description.ApiVersion.ToString()
                    });
                }
            }
        }
    }
}
