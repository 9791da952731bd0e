/*
 * Acts as the GraphQL mutation root for HotChocolate. Each resolver takes the client's input
 * object, resolves the matching command handler from the service container through [Service], and
 * returns the entity the handler produces as the mutation payload. Every resolver requires an
 * authorized caller. Every resolver passes default as the cancellation token, so an aborted
 * request does not cancel a handler.
 */
using HotChocolate;
using HotChocolate.Authorization;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Api.GraphQl;

public class Mutation
{
    [Authorize]
    public async Task<ClientesVarejo> AddClientesVarejo(
        AddClienteVarejoCommand input,
        [Service] ICommandHandler<AddClienteVarejoCommand, ClientesVarejo> handler)
    {
        return await handler.Handle(input , default);
    }
    
    [Authorize]	
    public async Task<Contagem> AddContagem(AddContagemCommand input,
        [Service] ICommandHandler<AddContagemCommand, Contagem> handler)
    {
        return await handler.Handle(input, default);
    }
    
    [Authorize]
    public async Task<LojaEntrada> AddLojaEntrada(
        AddLojaEntradasCommand input,
        [Service] ICommandHandler<AddLojaEntradasCommand , LojaEntrada> handler)
    {
        return await handler.Handle(input , default);
    }

    [Authorize]
    public Task<LojaNotaFiscal> AddLojaEstoqueMovimento(
        AddLojaEstoqueMovimentoCommand input,
        [Service] ICommandHandler<AddLojaEstoqueMovimentoCommand , LojaNotaFiscal> handler)
    {
        // Returning the handler's Task directly, without awaiting it, gives HotChocolate the same
        // result. The payload type is LojaNotaFiscal, the same entity that AddLojaNotaFiscal
        // returns.
        return handler.Handle(input , default);
    }
    
    [Authorize]	
    public Task<LojaNotaFiscal> AddLojaNotaFiscal(AddLojaNotaFiscalCommand input, 
        [Service] ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal> handler)
    {
        return handler.Handle(input, default);
    }
    
    [Authorize]
    public Task<LojaVendaPgto> AddLojaVenda(AddLojaVendaCommand input, 
        [Service] ICommandHandler<AddLojaVendaCommand, LojaVendaPgto> handler)
    {
        // The payload of this sale mutation is the LojaVendaPgto entity produced by the handler.
        return handler.Handle(input, default);
    }
    
    [Authorize]
    public async Task<RepositorioNfeXml> AddRepositorioNfeXml(
        AddRepositorioNfeXmlCommand input,
        [Service] ICommandHandler<AddRepositorioNfeXmlCommand , RepositorioNfeXml> handler)
    {
        return await handler.Handle(input, default);
    }
    
}
