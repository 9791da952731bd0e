using Asp.Versioning;
using Asp.Versioning.ApiExplorer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.Engine.AspNetCore
{
    /// <summary>
    /// Common start-up of the APIs: API versioning (so IApiVersionDescriptionProvider can be
    /// resolved) in ConfigureServices, and the endpoints in Configure.
    /// </summary>
    public abstract class BeltaroStartupBase
    {
        protected BeltaroStartupBase(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public virtual void ConfigureServices(IServiceCollection services)
        {
            // A request without a version is served as 1.0; routes carry it as v{version:apiVersion}.
            services.AddApiVersioning(options =>
                    {
                        options.DefaultApiVersion = new ApiVersion(1, 0);
                        options.AssumeDefaultVersionWhenUnspecified = true;
                        options.ReportApiVersions = true;
                    })
                    .AddMvc()
                    .AddApiExplorer(options =>
                    {
                        options.GroupNameFormat = "'v'VVV";
                        options.SubstituteApiVersionInUrl = true;
                    });
        }

        /// <summary>
        /// Maps the controllers and the GraphQL endpoint, unless the derived Startup already
        /// mapped its own endpoints (mapping GraphQL twice would make its requests ambiguous).
        /// Call it after UseRouting, UseAuthentication and UseAuthorization.
        /// </summary>
        public virtual void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
        {
            app.UseEndpoints(endpoints =>
            {
                if (endpoints.DataSources.Count > 0)
                {
                    return;
                }

                endpoints.MapControllers();
                endpoints.MapGraphQL();
            });
        }
    }
}
