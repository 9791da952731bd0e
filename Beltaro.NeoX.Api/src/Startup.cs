/*
 * Configures this API's dependency-injection container and HTTP request pipeline on top of
 * BeltaroStartupBase. ConfigureServices registers AutoMapper profiles, FluentValidation
 * validators, handlers, MediatR, two database contexts, the GraphQL server, a custom
 * authentication scheme, security helpers, repositories and queries, then calls the base.
 * Configure runs after the container is built and fixes the middleware order: Swagger, error
 * handling, HTTPS redirection, routing, authentication, authorization, then controller and GraphQL
 * endpoints, with the base pipeline setup last.
 */
using Asp.Versioning.ApiExplorer;
using FluentValidation;
using Beltaro.Engine.AspNetCore;
using Beltaro.Engine.AspNetCore.Authentication.Custom;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.AspNetCore.Swagger;
using Beltaro.Engine.Infrastructure;
using Beltaro.Integracao.Security.Authentication;
using Beltaro.Integracao.Security.ServiceCollection;
using Beltaro.NeoX.Api.GraphQl;
using Beltaro.NeoX.Api.ServiceCollection;
using Beltaro.NeoX.Domain.Services;
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Api;
public class Startup : BeltaroStartupBase
{
    public Startup(IConfiguration configuration)
        : base(configuration)
    {
    }

    public override void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
    {
        // The version description provider lets the documentation be produced for each API version
        // it describes.
        app.UseSwaggerConfiguration(provider);

        // Only in Development is the detailed exception page added; other environments get just
        // the custom exception middleware registered next.
        if (env.IsDevelopment())
            app.UseDeveloperExceptionPage();

        app.AddLxExceptionMiddleware();

        app.UseHttpsRedirection();

        // Routing must precede authentication, authorization and UseEndpoints, so endpoint
        // metadata such as authorize attributes is known when those middlewares run.
        app.UseRouting();

        // ✅ IMPORTANTE: Authentication ANTES de Authorization
        app.UseAuthentication();

        // Must stay between UseRouting and UseEndpoints for endpoint authorization policies to
        // apply.
        app.UseAuthorization();   // ← Verifica permissões

        app.UseEndpoints(endpoints =>
        {
            endpoints.MapControllers();

            // Exposes the HotChocolate schema built in ConfigureServices at its default path.
            endpoints.MapGraphQL();
        });

        // The base pipeline setup runs last, so whatever it adds sits after the endpoints mapped
        // above.
        base.Configure(app, env, provider);
    }

    public override void ConfigureServices(IServiceCollection services)
    {
        services.AddApplicationInsightsTelemetry();

        services.AddHttpClient();

        // Concrete query classes registered as themselves, with a new instance on every
        // resolution.
        services.AddTransient<Infrastructure.EntityFramework.Queries.CrmPfjQuery>();
        services.AddTransient<Infrastructure.EntityFramework.Queries.PfjQuery>();

        // Each call scans the whole assembly containing the named type, picking up every profile
        // in it, not only that one.
        services.AddAutoMapper(typeof(Domain.Profiles.AtendimentoProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.Profiles.NotaFiscalEntradaProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.Profiles.NotaFiscalSaidaProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.Profiles.NotaFiscalRomaneioProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.Profiles.EstoqueProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.Profiles.ProdutoMercadologicoProfile).Assembly);
        services.AddAutoMapper(typeof(Domain.ExcecaoImpostoProfile).Assembly);

        // Each call registers every validator found in the assembly that contains the given type.
        services.AddValidatorsFromAssemblyContaining<Domain.Validators.AtendimentoValidator>();
        services.AddValidatorsFromAssemblyContaining<Domain.Validators.NotaFiscalEntradaValidator>();
        services.AddValidatorsFromAssemblyContaining<Domain.Validators.NotaFiscalRomaneioValidator>();
        services.AddValidatorsFromAssemblyContaining<Domain.Validators.NotaFiscalSaidaValidator>();

        // Two classes of this namespace declare AddHandlers; both lists are registered.
        HandlerCollectionExtension.AddHandlers(services);
        ServiceCollectionExtension.AddHandlers(services);
        services.AddQuerySpecification();
        // MediatR request handlers are discovered in the assembly that contains ApiService.
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(ApiService).Assembly));

        // Two contexts are registered from the same configuration: NeoXContext and the auxiliary
        // BeltaroNeoXAuxiliarContext.
        services.AddNeoxDatabaseProvider<NeoXContext>(Configuration);
        services.AddNeoxDatabaseProvider<BeltaroNeoXAuxiliarContext>(Configuration);

        services.AddAuthenticationProvider<ApiService>(Configuration);

        // Request size limit in bytes: 20,480,000 = 20,000 × 1,024, about 19.5 MiB.
        // HotChocolate 16 has no InitializeOnStartup: it does by default what that call did.
        // InitializeOnStartup builds the schema at boot, so schema errors stop startup instead of
        // failing the first request.
        services.AddGraphQLServer(maxAllowedRequestSize: 20_480_000)
            .AddAuthorization()
            .AddProjections()
            .AddFiltering()
            .AddQueryType<Query>()
            .AddMutationType<Mutation>()
            .AddConvention<HotChocolate.Types.Descriptors.INamingConventions, AsciiNamingConventions>()
            .AddErrorFilter<GraphQLErrorFilter>();

        // Stop at both levels means validation ends at the first failing rule, and each rule ends
        // at its first failing check.
        FluentValidation.ValidatorOptions.Global.DefaultClassLevelCascadeMode = FluentValidation.CascadeMode.Stop;
        FluentValidation.ValidatorOptions.Global.DefaultRuleLevelCascadeMode = FluentValidation.CascadeMode.Stop;

        services.AddSwaggerConfiguration(options => { });
        services.AddControllers();
        services.AddOptions();
        services.AddAuthentication(options =>
        {
            // Authenticate and challenge both default to the "custom auth" scheme; if no handler
            // is registered under that exact name, authentication throws on the first request.
            options.DefaultAuthenticateScheme = "custom auth";
            options.DefaultChallengeScheme = "custom auth";
        })
        .AddCustomAuth(options =>
        {
        });

        // Makes the current HttpContext injectable through IHttpContextAccessor.
        services.AddHttpContextAccessor();
        services.AddTransient<Beltaro.Integracao.Security.Contracts.IContextHelper, Beltaro.Integracao.Security.Helpers.ContextHelper>();
        // CacheHelper is the only singleton among these helpers: one instance is shared by all
        // requests, so it must not depend on scoped services.
        services.AddSingleton<Beltaro.Integracao.Security.Contracts.ICacheHelper, Beltaro.Integracao.Security.Helpers.CacheHelper>();
        services.AddTransient<Beltaro.Integracao.Security.Contracts.IBusinessHelper, Beltaro.Integracao.Security.Helpers.BusinessHelper>();
        services.AddTransient<Beltaro.Integracao.Security.Contracts.IParameterHelper, Beltaro.Integracao.Security.Helpers.ParameterHelper>();

        services.AddTransient<Domain.Abstraction.Repositories.IAtendimentoRepository, Infrastructure.EntityFramework.Repository.AtendimentoRepository>();
        services.AddTransient<Domain.Abstraction.Repositories.ISequenceRepository, Infrastructure.EntityFramework.Repository.SequenceRepository>();
        services.AddTransient<Domain.Abstraction.Repositories.IPrdItemFiscalRepository, Infrastructure.EntityFramework.Repository.PrdItemFiscalRepository>();
        // Unlike its neighbours, this implementation comes from the Domain namespace rather than
        // Infrastructure.
        services.AddTransient<Domain.Abstraction.Repositories.IPrdRemarcacaoStgRepository, Domain.Repositories.PrdRemarcacaoStgRepository>();

        //Produto
        services.AddTransient<Infrastructure.Abstraction.IProdutoTcsAtributoDefinicaoQuery, Infrastructure.EntityFramework.Queries.ProdutoTcsAtributoDefinicaoQuery>();
        services.AddTransient<Infrastructure.Abstraction.IProdutoTcsAtributoQuery, Infrastructure.EntityFramework.Queries.ProdutoTcsAtributoQuery>();


        services.AddTransient<Infrastructure.Abstraction.ITagRfidQuery, Infrastructure.EntityFramework.Queries.TagRfidQuery>();
        services.AddTransient<Domain.Abstraction.Repositories.ISqlExecuteRepository, Infrastructure.EntityFramework.Repository.SqlExecuteRepository>();

        //Financeiro - Assinatura
        services.AddTransient<Infrastructure.Abstraction.ITcsParametroValorQuery, Infrastructure.EntityFramework.Queries.TcsParametroValorQuery>();

        // Adds the in-process IMemoryCache before the shared security services are registered.
        services.AddMemoryCache();
        services.AddSecurityServices();

        // Base registrations come last; when a service type is registered twice, resolving a
        // single instance returns the later one, so base registrations of the same types take
        // precedence.
        base.ConfigureServices(services);
    }
}
