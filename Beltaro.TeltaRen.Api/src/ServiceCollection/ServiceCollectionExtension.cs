/*
 * Registers the API's command handlers, query handlers and repositories with the
 * dependency-injection container, as extension methods the host calls on its IServiceCollection at
 * startup. Every registration is scoped, so one instance of each is created per scope (in ASP.NET
 * Core, per request) and shared by everything resolved inside that scope. The handler and
 * repository methods are independent of each other, and both return the same collection so startup
 * code can chain them. For any handler that takes one of these repositories in its constructor,
 * both must be registered before the provider is built, though their order does not matter.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain;
using Beltaro.TeltaRen.Domain.Abstraction;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Domain.CommandHandlers;
using Beltaro.TeltaRen.Domain.QueryHandlers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Infrastructure.Dapper;
using Beltaro.TeltaRen.Infrastructure.Dapper.IRepository;
using Beltaro.TeltaRen.Infrastructure.Dapper.Repository;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Api.ServiceCollection;

/// <summary>
/// Holds only registration calls and no state. Each call maps an abstraction to one concrete class,
/// so swapping an implementation means changing the second type argument of a single line. The
/// first type argument must stay the exact type that consumers request.
/// </summary>
public static class ServiceCollectionExtension
{
    public static IServiceCollection AddHandlers(this IServiceCollection services) => services
        .AddScoped<ICommandHandler<AddProdutoCommand, Produto>, AddProdutoCommandHandler>()
        .AddScoped<ICommandHandler<AddFilialCommand, Filial>, AddFilialCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaEntradasCommand, LojaEntrada>, AddLojaEntradasCommandHandler>()
        .AddScoped<ICommandHandler<AddVendaCommand, VendaConsumivel>, AddVendaConsumivelCommandHandler>()
        .AddScoped<ICommandHandler<AddTagRfidMovCommand, TagRfidMov>, AddTagRfidMovCommandHandler>()
        .AddScoped<ICommandHandler<AddRepositorioNfeXmlCommand, RepositorioNfeXml>, AddRepositorioXmlNfeCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaCFSatCommand, LojaCfSat>, AddLojaCFSatCommandHandler>()
        .AddScoped<ICommandHandler<AddLjDocumentoEcfCommand, LjDocumentoEcf>, AddLojaDocumentoEcfCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaVendaCommand, LojaVendaPgto>, AddLojaVendaCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaEstoqueMovimentoCommand, LojaNotaFiscal>, AddLojaEstoqueMovimentoCommandHandler>()
        .AddScoped<ICommandHandler<LojaNotaFiscalCommand, LojaNotaFiscal>, LojaNotaFiscalCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal>, AddLojaNotaFiscalCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaCaixaLancamentosCtrlCommand, bool>, AddLojaCaixaLancamentosCtrlCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaCaixaLancamentosCommand, LojaCaixaLancamento>, AddLojaCaixaLancamentosCommandHandler>()
        .AddScoped<ICommandHandler<LoginCommand, LoginResult>, LoginCommandHandler>()
        .AddScoped<ICommandHandler<AddFornecedorCommand, Fornecedor>, AddFornecedorCommandHandler>()
        .AddScoped<ICommandHandler<AddContagemCommand, Contagem>, AddContagemCommandHandler>()
        .AddScoped<ICommandHandler<AddClienteVarejoCommand, ClientesVarejo>, AddClientesVarejoCommandHandler>()
        .AddScoped<ICommandHandler<AddRepresentanteCommand, Representante>, AddRepresentanteCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaNotaFiscalItemNveCommand, LojaNotaFiscalItemNve>, AddLojaNotaFiscalItemNveCommandHandler>()
        .AddScoped<ICommandHandler<AddLojaNotaFiscalPagamentoCommand, LojaNotaFiscalPagamento>, AddLojaNotaFiscalPagamentoCommandHandler>()
        .AddScoped<ICommandHandler<EntradasCommand, Entradas>, EntradasCommandHandler>()
        .AddScoped<ICommandHandler<AddClientesAtacadoCommand, ClientesAtacado>, AddClientesAtacadoCommandHandler>()
        .AddScoped<ICommandHandler<AddCadastroCliForCommand, CadastroCliFor>, AddCadastroCliForCommandHandler>()
        .AddScoped<ICommandHandler<AddCondSaidasPgtosCommand, bool>, AddCondSaidasPgtosCommandHandler>()
        .AddScoped<ICommandHandler<AddCondEntPgtosCommand, bool>, AddCondEntPgtosCommandHandler>()
        .AddScoped<IQueryHandler<GetEstoqueProdutoSaldoQuery, IList<EstoqueProdutoSaldo>>, GetEstoqueProdutoSaldoQueryHandler>()
        .AddScoped<IQueryHandler<GetAllLojaNotaFiscalItemQuery, List<LojaNotaFiscalItem>>, GetAllLojaNotaFiscalItemQueryHandler>()
        .AddScoped<IQueryHandler<GetAllProdutosQuery, List<Produto>>, GetAllProdutosQueryHandler>()
        .AddScoped<IQueryHandler<GetAllLojaNotaFiscalImpostoQuery, List<LojaNotaFiscalImposto>>, GetAllLojaNotaFiscalImpostoQueryHandler>()
        .AddScoped<IQueryHandler<GetAllClientesVarejoQuery, List<ClientesVarejo>>, GetAllClientesVarejoQueryHandler>()
        .AddScoped<IQueryHandler<GetVendaConsumivelQuery, VendaConsumivelResult>, GetVendaConsumivelHandler>()
        .AddScoped<IQueryHandler<GetTagRfidByCodigoQuery, TagRfidQueryResult>, GetTagRfidHandler>()
        .AddScoped<IQueryHandler<GetTagRfidChangeTrackQuery, List<TagRfidChangeTrackQueryResult>>, GetTagRfidChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetAllRepositorioNfeXmlQuery, List<RepositorioNfeXml>>, GetAllRepositorioNfeXMlQueryHandler>()
        .AddScoped<IQueryHandler<GetProdutoFotosExclusaoQuery, List<ProdutoFotosExclusaoResult>>, GetProdutoFotosExclusaoQueryHandler>()
        .AddScoped<IQueryHandler<GetProdutoFotosQuery, List<ProdutoFotosResult>>, GetProdutoFotosQueryHandler>()
        .AddScoped<IQueryHandler<GetProdutoClarityChangeTrackQuery, ProdutoClarityChangeTrackResult>, GetProdutoClarityChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetProdutoClarityQuery, ProdutoClarityResult>, GetProdutoClarityHandler>()
        .AddScoped<IQueryHandler<GetProdutoQuery, List<ProdutoResult>>, GetProdutoResultHandler>()
        .AddScoped<IQueryHandler<GetProdutoByCodigoQuery, ProdutoQueryResult>, GetProdutosHandler>()
        .AddScoped<IQueryHandler<GetAllProdutoAtributosQuery, LoteAtributoDefinicaoQueryResult>, GetAllProdutoAtributosQueryHandler>()
        .AddScoped<IQueryHandler<GetProdutoChangeTrackQuery, ProdutoChangeTrackQueryResult>, GetProdutosChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetPrecosRemarcacaoQuery, PrecosRemarcacaoQueryResult>, GetPrecosRemarcacaoQueryHandler>()
        .AddScoped<IQueryHandler<GetPrecosChangeTrackQuery, List<PrecosChangeTrackQueryResult>>, GetPrecosChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetAllLojaNotaFiscalQuery, List<LojaNotaFiscal>>, GetAllLojaNotaFiscalQueryHandler>()
        .AddScoped<IQueryHandler<LojaConsultaTransitoQuery, List<LojaConsultaTransitoQueryResult>>, LojaConsultaTransitoQueryHandler>()
        .AddScoped<IQueryHandler<GetLojaCaixaTipoChangeTrackQuery, List<LojaCaixaTipoChangeTrackQueryResult>>, GetChangeTrackLojaCaixaTipoQueryHandler>()
        .AddScoped<IQueryHandler<GetLojaCaixaTipoQuery, LojaCaixaTipoQueryResult>, GetLojaCaixaTipoQueryHandler>()
        .AddScoped<IQueryHandler<GetKitProdutoChangeTrackQuery, List<KitProdutoChangeTrack>>, GetChangeTrackKitProdutoHandler>()
        .AddScoped<IQueryHandler<KitProdutoQuery, KitProdutoCommand>, GetKitProdutoHandler>()
        .AddScoped<IQueryHandler<GetHealthDbQuery, bool>, GetHealthDbQueryHandler>()
        .AddScoped<IQueryHandler<GetAllFornecedorQuery, string>, GetAllFornecedorQueryHandler>()
        .AddScoped<IQueryHandler<GetFilialChangeTrackQuery, List<FilialChangeTrackQueryResult>>, GetFiliaisChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetFilialQuery, FilialQueryResult>, GetFilialQueryHandler>()
        .AddScoped<IQueryHandler<GetClientesVarejoByCodigoQuery, ClientesVarejoQueryResult>, GetClientesVarejoHandler>()
        .AddScoped<IQueryHandler<GetClientesVarejoChangeTrackQuery, List<ClientesVarejoChangeTrackQueryResult>>, GetClientesVarejoChangeTrackHandler>()
        .AddScoped<IQueryHandler<GetAllRepresentanteQuery, List<Representante>>, GetAllRepresentanteQueryHandler>()
        .AddScoped<IQueryHandler<GetAllLojaNotaFiscalPagamentoQuery, List<LojaNotaFiscalPagamento>>, GetAllLojaNotaFiscalPagamentoQueryHandler>()
        .AddScoped<IQueryHandler<GetAllLojaNotaFiscalItemNveQuery, List<LojaNotaFiscalItemNve>>, GetAllLojaNotaFiscalItemNveQueryHandler>()
        .AddScoped<IQueryHandler<GetAllClientesAtacadoQuery, List<ClientesAtacado>>, GetAllClientesAtacadoQueryHandler>()
        .AddScoped<IQueryHandler<GetAllCadastroCliForQuery, List<CadastroCliFor>>, GetAllCadastroCliForQueryHandler>()
        .AddScoped<IQueryHandler<CondSaidasPgtosQuery, List<CondSaidasPgtosQueryResult>>, CondSaidasPgtosQueryHandler>()
        .AddScoped<IQueryHandler<CondEntPgtosQuery, List<CondEntPgtosQueryResult>>, CondEntPgtosQueryHandler>();

    /// <summary>
    /// Maps each repository interface to the class that the handlers receive. The implementations
    /// come from both the Dapper and the Entity Framework infrastructure namespaces imported above,
    /// so the data-access technology behind an interface is chosen only by the concrete type on its
    /// line. Scoped lifetime means two handlers resolved in the same request share one repository
    /// instance. That matters if the repository holds a connection or context, since work done
    /// through one handler is then visible to the other within that scope. Each interface appears
    /// once here, so a single resolve returns the listed class. Adding a second line for the same
    /// interface would make the later one win for single resolution.
    /// </summary>
    public static IServiceCollection AddRepositories(this IServiceCollection services) => services
            .AddScoped<IChangeTrackLojaCaixaTipoRepository, ChangeTrackLojaCaixaTipoRepository>()
            .AddScoped<ILojaCfSatRepository, LojaCfSatRepository>()
            .AddScoped<IChangeTrackFilialRepository, ChangeTrackFilialRepository>()
            .AddScoped<ISequenceRepository, SequenceRepository>()
            .AddScoped<IClientesVarejoRepository, ClientesVarejoRepository>()
            .AddScoped<IProdutoFotosRepository, ProdutoFotosRepository>()
            .AddScoped<IPrecosRepository, PrecosRepository>()
            .AddScoped<ITagRfidRepository, TagRfidRepository>()
            .AddScoped<ILoteIntegracaoRepository, LoteIntegracaoRepository>()
            .AddScoped<IKitProdutoRepository, KitProdutoRepository>()
            .AddScoped<IChangeTrackKitProdutoRepository, ChangeTrackKitProdutoRepository>()
            .AddScoped<IProdutoRepository, ProdutoRepository>()
            .AddScoped<IChangeTrackProdutoAtributosRepository, ChangeTrackProdutoAtributosRepository>()
            .AddScoped<IInventarioRepository, InventarioRepository>()
            .AddScoped<IEcfTaxExceptionRepository, EcfTaxExceptionRepository>()
            .AddScoped<ILojaVendaRepository, LojaVendaRepository>()
            .AddScoped<INotaFiscalRepository, NotaFiscalRepository>()
            .AddScoped<ILancamentoCaixaRepository, LancamentoCaixaRepository>();
}
