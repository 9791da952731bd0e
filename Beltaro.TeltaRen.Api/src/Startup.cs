/*
 * Registers the API's services and builds its HTTP pipeline on top of BeltaroStartupBase.
 * ConfigureServices sets up Swagger with a Bearer scheme, the EF contexts, a Dapper connection
 * factory, validators, data modules, the GraphQL server and a custom authentication scheme, then
 * lets the base add its registrations. Configure adds middleware ahead of the base pipeline and
 * seeds the main context when SQL Server is the configured provider. Program calls
 * ConfigureServices before the host is built and Configure after.
 */
using Asp.Versioning.ApiExplorer;
using HotChocolate;
using HotChocolate.Data;
using HotChocolate.Execution.Configuration;
using HotChocolate.Execution.Options;
using Beltaro.Engine.AspNetCore;
using Beltaro.Engine.AspNetCore.Authentication.Custom;
using Beltaro.Engine.AspNetCore.GraphQl;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.AspNetCore.Swagger;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Beltaro.Integracao.Security.ServiceCollection;
using Beltaro.TeltaRen.Api.GraphQl;
using Beltaro.TeltaRen.Api.ServiceCollection;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Domain.Profiles;
using Beltaro.TeltaRen.Domain.Validators;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.DataModule;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using FluentValidation;
using HotChocolate.Validation.Options;
using Microsoft.EntityFrameworkCore;
using IDataModule = Beltaro.TeltaRen.Infrastructure.Abstraction.Base.IDataModule;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Api
{
    public class Startup : BeltaroStartupBase
    {
        public Startup(Microsoft.Extensions.Configuration.IConfiguration configuration) : base(configuration)
        {
        }

        /// <summary>
        /// UseRouting comes before UseAuthentication and UseAuthorization so that authorization can
        /// read the selected endpoint's metadata.
        /// </summary>
        public override void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
        {
            SwaggerConfiguration.UseSwaggerConfiguration(app, provider);
            // Any origin is accepted by echoing it back, because ASP.NET Core rejects a wildcard
            // origin combined with AllowCredentials.
            app.UseCors(x => x
                .AllowAnyMethod()
                .AllowAnyHeader()
                .SetIsOriginAllowed(origin => true)
                .AllowCredentials());
            app.UseRouting();
            app.UseHttpsRedirection();
            app.UseAuthentication();
            app.UseAuthorization();
            app.AddLxExceptionMiddleware();

            // The base pipeline is added after the middleware above, so that middleware runs ahead
            // of everything the base registers.
            base.Configure(app, env, provider);


            var db = app.ApplicationServices.GetService<DatabaseConfiguration>();

            // Seeding happens only for the SQL Server provider, and the context comes from the
            // root service provider, not a request scope.
            if (db.Provider == DatabaseProviders.SqlServer)
            {
                // Runs synchronously inside Configure, before RunAsync starts listening.
                var dbContext = app.ApplicationServices.GetService<TeltaRenContext>();
                dbContext.Seed();
            }

        }

        public override void ConfigureServices(IServiceCollection services)
        {
            SwaggerConfiguration.AddSwaggerConfiguration(services, options =>
            {
                // Declares an API-key scheme named Bearer that is read from the Authorization
                // header, so Swagger UI sends the entered text as the header value.
                options.AddSecurityDefinition("Bearer", new Microsoft.OpenApi.OpenApiSecurityScheme
                {
                    Description = "Fixed Token",
                    Name = "Authorization",
                    In = Microsoft.OpenApi.ParameterLocation.Header,
                    Type = Microsoft.OpenApi.SecuritySchemeType.ApiKey,
                    Scheme = "Bearer"
                });
                // Applies that scheme to every operation; the empty list means no scopes.
                options.AddSecurityRequirement(opt =>
                {
                    var securityRequirements = new Microsoft.OpenApi.OpenApiSecurityRequirement
                    {
                       [new Microsoft.OpenApi.OpenApiSecuritySchemeReference("Bearer", opt)] = new List<string>()
                    };

                    return securityRequirements;
                });
            });

            // Each context type gets its own AddErpDatabaseProvider call against the same
            // Configuration.
            services
                .AddApplicationInsightsTelemetry()
                .AddOptions()
                .AddAutoMapper(typeof(ContagemProfile).Assembly)
                .AddAutoMapper(typeof(ClientesProfile).Assembly)
                .AddErpDatabaseProvider<TeltaRenContext>(Configuration)
                .AddErpDatabaseProvider<TeltaRenSequenceContext>(Configuration)
                .AddErpDatabaseProvider<TeltaRenEstoqueContext>(Configuration)
                .AddErpDatabaseProvider<BeltaroBalanceQueryContext>(Configuration)
                .AddErpDatabaseProvider<TeltaRenUserContext>(Configuration);
            // The Dapper connection factory is always the SQL Server one, whatever provider
            // Configure checks.
            services.AddQuerySpecification()
                .AddScoped<IConnectionFactory, Infrastructure.Dapper.DataModule.SqlServerConnectionFactory>();

            services
                .AddValidatorsFromAssemblyContaining<ProdutoValidator>()
                .AddValidatorsFromAssemblyContaining<RepositorioNfeXmlValidator>();

            services.AddScoped<IDataModule, Infrastructure.EntityFramework.DataModule.DataModule<TeltaRenContext>>();
            services.AddScoped<IDataModuleErp, DataModuleErp>();

            services.AddHandlers()
                .AddRepositories()
                .AddGraphQlServices(s =>
                {
                    // Char members are exposed as GraphQL String, and incoming strings convert
                    // back to their first character, so "AB" becomes 'A'.
                    s
                        .AddAuthorization()
                        .AddQueryType<Query>()
                        .AddMutationType<Mutation>()
                        .ModifyRequestOptions(o =>
                        {
                            // A request may run for up to seven minutes before it is cancelled,
                            // and queries nested more than 13 levels deep are rejected.
                            o.ExecutionTimeout = TimeSpan.FromMinutes(7);
                        })
                        .AddMaxExecutionDepthRule(13)
                        .ModifyOptions(o => o.StrictValidation = false)
                        .BindRuntimeType<char, HotChocolate.Types.StringType>()
                        .AddTypeConverter<char, string>(c => c.ToString())
                        .AddTypeConverter<string, char>(s => s[0])
                        .AddSorting()
                        .AddFiltering();
                })
                .AddErrorFilter<GraphQLErrorFilter>()
                .AddHttpContextAccessor()
                .AddCors()
                .AddControllers();




            // Both default schemes name "custom auth", which has to match the scheme name
            // AddCustomAuth registers for authentication to find a handler.
            services.AddAuthentication(options =>
            {
                options.DefaultAuthenticateScheme = "custom auth";
                options.DefaultChallengeScheme = "custom auth";
            })
                .AddCustomAuth(options => { });
            services.AddSecurityServices();


            AutoMapperConfig.AddAutoMapperConfiguration(services);

            base.ConfigureServices(services);
        }
    }
}
