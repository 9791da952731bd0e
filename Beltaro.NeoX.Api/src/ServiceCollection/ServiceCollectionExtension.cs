/*
 * Registers the application's query and command handlers with the dependency injection container,
 * so callers obtain a handler by asking for the closed generic interface that pairs a request type
 * with its result type. The single extension method chains one AddScoped call per handler and
 * returns the same collection, so it fits into a startup chain of other Add calls. Nothing is
 * built here: the container only records the mappings, and each handler is created later, once per
 * scope, the first time its interface is resolved within that scope.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Queries;

namespace Beltaro.NeoX.Api.ServiceCollection;

/// <summary>
/// Static and non-generic, as C# requires of a class that declares extension methods. It keeps no
/// state of its own, so calling AddHandlers affects only the collection passed in.
/// </summary>
public static class ServiceCollectionExtension
{
   /// <summary>
   /// Must run during startup before the service provider is built, because registrations added
   /// afterwards are not seen by that provider. Lifetime is scoped, so repeated resolutions within
   /// one scope (an HTTP request in ASP.NET Core) return the same handler instance, while separate
   /// scopes get separate instances. Resolving one of these handlers from the root provider, or
   /// injecting it into a singleton, keeps it alive beyond its scope; with scope validation
   /// enabled, the container throws instead. Calling AddHandlers twice adds every mapping a second
   /// time, so single resolution returns the later one and enumerating the interface yields both.
   /// </summary>
   public static IServiceCollection AddHandlers(this IServiceCollection services)
    {
        // Resolution matches the full closed interface, result type included, so a caller must ask
        // for exactly the type written here. For example, AddNotaFiscalXmlCommand is registered
        // with ICollection<LnfNotaFiscalXml> as its result, so requesting
        // ICommandHandler<AddNotaFiscalXmlCommand, List<LnfNotaFiscalXml>> makes GetService return
        // null and constructor injection fail, whereas AddNotaFiscalPagamentoCommand is registered
        // with a List result. Lookup goes by the interface given, not by the request's name:
        // AuthenticationRequestQuery is reachable only through ICommandHandler. Each interface
        // type appears once, so no entry overrides another, and a new handler is added by
        // appending another AddScoped before the final semicolon.
        return services.AddScoped<IQueryHandler<StkSaldoSkuBloqueadoRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.Estoque.StkSaldoSkuBloqueadoView>>, Beltaro.NeoX.Domain.QueryHandlers.StkSaldoSkuBloqueadoQueryHandler>()
             .AddScoped<IQueryHandler<AtendimentoRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.LjvAtendimentoView>>, Beltaro.NeoX.Domain.QueryHandlers.AtendimentoQueryHandler>()
             .AddScoped<IQueryHandler<AtendimentoMonitoriaRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.LjvAtendimentoMonitoriaView>>, Beltaro.NeoX.Domain.QueryHandlers.AtendimentoMonitoriaQueryHandler>()
             .AddScoped<IQueryHandler<AtendimentoClarityRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.Atendimento.LjvAtendimentoClarityView>>, Beltaro.NeoX.Domain.QueryHandlers.AtendimentoClarityQueryHandler>()
             .AddScoped<IQueryHandler<NotaFiscalSaidaConsumivelRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscalSaidaView>, Beltaro.NeoX.Domain.QueryHandlers.NotaFiscalSaidaConsumivelQueryHandler>()
             .AddScoped<IQueryHandler<NotaFiscalSaidaRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscalSaidaView>>, Beltaro.NeoX.Domain.QueryHandlers.NotaFiscalSaidaQueryHandler>()
             .AddScoped<IQueryHandler<AtendimentoDocFiscalRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.LjvAtendimentoDocFiscalWithAtendimentoView>>, Beltaro.NeoX.Domain.QueryHandlers.AtendimentoDocFiscalQueryHandler>()
             .AddScoped<IQueryHandler<LjvCaixaCtrlRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Loja.LjvCaixaCtrlIView>, Beltaro.NeoX.Domain.QueryHandlers.LjvCaixaCtrlQueryHandler>()
             .AddScoped<IQueryHandler<LjvCaixaLancamentoRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Loja.LjvCaixaLancamentoView>, Beltaro.NeoX.Domain.QueryHandlers.LjvCaixaLancamentoQueryHandler>()
             .AddScoped<IQueryHandler<LnfStatusNotaFiscalDomeRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais.LnfStatusNotaFiscalDomeView>>, Beltaro.NeoX.Domain.QueryHandlers.LnfStatusNotaFiscalDomeQueryHandler>()
             .AddScoped<IQueryHandler<CrmPfjRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.CrmPfjView>, Beltaro.NeoX.Domain.QueryHandlers.CrmPfjQueryHandler>()
             .AddScoped<IQueryHandler<GetHealthDbQuery, bool>, Beltaro.NeoX.Domain.QueryHandlers.GetHealthDbQueryHandler>()
             .AddScoped<IQueryHandler<LoteIntegracaoRequestQuery, long>, Beltaro.NeoX.Domain.QueryHandlers.LoteIntegracaoQueryHandler>()
             .AddScoped<IQueryHandler<NotaFiscalEntradaConsumivelRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscalEntradaView>, Beltaro.NeoX.Domain.QueryHandlers.NotaFiscalEntradaConsumivelQueryHandler>()
             .AddScoped<IQueryHandler<NotaFiscalEntradaRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.LnfNotaFiscalEntradaView>>, Beltaro.NeoX.Domain.QueryHandlers.NotaFiscalEntradaQueryHandler>()
             .AddScoped<IQueryHandler<NotaFiscalRomaneioRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.StkRomaneioNfView>>, Beltaro.NeoX.Domain.QueryHandlers.NotaFiscalRomaneioQueryHandler>()
             .AddScoped<IQueryHandler<PrecoRequestQuery, List<Beltaro.NeoX.Domain.Abstraction.Models.Preco.PrecoView>>, Beltaro.NeoX.Domain.QueryHandlers.PrecoQueryHandler>()
             .AddScoped<IQueryHandler<StkRomaneioAjusteRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Romaneio.StkRomaneioAjusteInventarioView>, Beltaro.NeoX.Domain.QueryHandlers.StkRomaneioAjusteQueryHandler>()
             .AddScoped<IQueryHandler<StkSaldoLoteExternoStatusRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Estoque.StkSaldoLoteExternoView>, Beltaro.NeoX.Domain.QueryHandlers.StkSaldoLoteExternoStatusQueryHandler>()
             .AddScoped<IQueryHandler<StkSaldoLoteExternoItemRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Estoque.StkSaldoLoteExternoItemView>, Beltaro.NeoX.Domain.QueryHandlers.StkSaldoLoteExternoItemQueryHandler>()
             .AddScoped<IQueryHandler<TagRfidRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.Produto.PrdSkuEpcView>, Beltaro.NeoX.Domain.QueryHandlers.TagRfidQueryHandler>()
             .AddScoped<ICommandHandler<AddLjvLancamentoTipoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddLjvLancamentoTipoCommandHandler>()
             .AddScoped<ICommandHandler<AuthenticationRequestQuery, Beltaro.NeoX.Domain.Abstraction.Models.AuthenticationView>, Beltaro.NeoX.Domain.QueryHandlers.AuthenticationQueryHandler>()
             .AddScoped<ICommandHandler<AddChaveNfStatusDomeCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddStatusNfDomeCommandHandler>()
             .AddScoped<ICommandHandler<UpdateChaveNfStatusDomeCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.UpdateStatusNfDomeCommandHandler>()
             .AddScoped<ICommandHandler<AddClienteCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.ClienteCommandHandler>()
             .AddScoped<ICommandHandler<AddExcecaoImpostoCommand, long>, Beltaro.NeoX.Domain.CommandHandlers.AddExcecaoImpostoCommandHandler>()
             .AddScoped<ICommandHandler<AddFilialCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddFilialCommandHandler>()
             .AddScoped<ICommandHandler<AddPrdItemFiscalCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddPrdItemFiscalCommandHandler>()
             .AddScoped<ICommandHandler<AddKitProdutoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddKitProdutoCommandHandler>()
             .AddScoped<ICommandHandler<AddLoteIntegracaoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.LoteIntegracaoCreateCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalInutilizadaCommand, Beltaro.NeoX.Entity.LnfInutilizacao>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalInutilizadaCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalEntradaCommand, Beltaro.NeoX.Entity.LnfNotaFiscalEntrada>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalEntradaCommandHandler>()
             .AddScoped<ICommandHandler<AddTbcTransportadoraCommand, Beltaro.NeoX.Entity.TbcTransportadora>, Beltaro.NeoX.Domain.CommandHandlers.AddTbcTransportadoraCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<Beltaro.NeoX.Entity.LnfNotaFiscalCupomReferenciado>>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalCupomReferenciadoCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalXmlCommand, ICollection<Beltaro.NeoX.Entity.LnfNotaFiscalXml>>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalXmlCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalPagamentoCommand, List<Beltaro.NeoX.Entity.LnfNotaFiscalPagamento>>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalPagamentoCommandHandler>()
             .AddScoped<ICommandHandler<AddNotaFiscalSaidaCommand, Beltaro.NeoX.Entity.LnfNotaFiscalSaida>, Beltaro.NeoX.Domain.CommandHandlers.AddNotaFiscalSaidaCommandHandler>()
             .AddScoped<ICommandHandler<AddLjvOperacaoVendaCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddLjvOperacaoVendaCommandHandler>()
             .AddScoped<ICommandHandler<AddPedidoVendaCommand, Beltaro.NeoX.Entity.LjvPedido>, Beltaro.NeoX.Domain.CommandHandlers.PedidoVendaCommandHandler>()
             .AddScoped<ICommandHandler<AddProdutoAtributosCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddAtributosProdutoCommandHandler>()
             .AddScoped<ICommandHandler<AddProdutoMercadologicoCommand, int>, Beltaro.NeoX.Domain.CommandHandlers.AddProdutoMercadologicoCommandHandler>()
             .AddScoped<ICommandHandler<AddProdutoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddProdutoCommandHandler>()
             .AddScoped<ICommandHandler<AddProdutoFotosCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddProdutoFotosCommandHandler>()
             .AddScoped<ICommandHandler<DeleteProdutoFotosExclusaoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.DeleteProdutoFotosCommandHandler>()
             .AddScoped<ICommandHandler<AddPrecoRemarcacaoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddPrecoRemarcacaoCommandHandler>()
             .AddScoped<ICommandHandler<AddStkSaldoLoteExternoCommand, Beltaro.NeoX.Domain.Abstraction.Models.Estoque.StkSaldoLoteExternoView>, Beltaro.NeoX.Domain.CommandHandlers.AddStkSaldoLoteExternoCommandHandler>()
             .AddScoped<ICommandHandler<AddStkSaldoBloqueadoLoteExternoCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.AddStkSaldoBloqueadoLoteExternoCommandHandler>()
             .AddScoped<ICommandHandler<AddTagRfidCommand, bool>, Beltaro.NeoX.Domain.CommandHandlers.TagRfidCommandHandler>()
             .AddScoped<ICommandHandler<AddPfjEnderecoCommand, Beltaro.NeoX.Entity.TbcPfjEndereco>, Beltaro.NeoX.Domain.CommandHandlers.AddPfjEnderecoCommandHandler>()
             .AddScoped<ICommandHandler<AddTabelaPrecoCommand, Beltaro.NeoX.Entity.PrdTabelaPreco>, Beltaro.NeoX.Domain.CommandHandlers.AddPrdTabelaPrecoCommandHandler>();
    }
}
