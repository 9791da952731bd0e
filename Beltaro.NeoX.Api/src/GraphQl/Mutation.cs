/*
 * Exposes the write side of the API as GraphQL mutation fields, one field for each public method.
 * Every field carries [Authorize], so only an authenticated caller reaches it. HotChocolate builds
 * an input type from the command class and fills the [Service] parameter with the matching
 * ICommandHandler from the service container; that parameter stays out of the schema. Each field
 * hands the command straight to its handler and returns the handler's task. The handlers get
 * CancellationToken default, so an aborted request does not cancel them.
 */
using HotChocolate;
using HotChocolate.Authorization;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Api.GraphQl;

/// <summary>
/// Its public methods become the mutation fields when the GraphQL server registers this type as the
/// mutation type.
/// </summary>
public class Mutation
{
    [Authorize]
    public Task<bool> AddChaveNfStatusDome(AddChaveNfStatusDomeCommand input,
        [Service] ICommandHandler<AddChaveNfStatusDomeCommand, bool> handler)
    {
        // Here default is CancellationToken.None, so the handler runs to the end even if the
        // client disconnects.
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddCliente(AddClienteCommand input,
        [Service] ICommandHandler<AddClienteCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Answers with the long value the handler produces rather than a success flag.
    /// </summary>
    [Authorize]
    public Task<long> AddExcecaoImposto(AddExcecaoImpostoCommand input,
        [Service] ICommandHandler<AddExcecaoImpostoCommand, long> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddFilial(AddFilialCommand input,
        [Service] ICommandHandler<AddFilialCommand, bool> handler)
    {
        // The handler is keyed on the command and result pair, so changing the bool result needs a
        // handler registered under the new pair.
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddKitProduto(AddKitProdutoCommand input,
        [Service] ICommandHandler<AddKitProdutoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddLjvLancamentoTipo(AddLjvLancamentoTipoCommand input,
        [Service] ICommandHandler<AddLjvLancamentoTipoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddLjvOperacaoVenda(AddLjvOperacaoVendaCommand input,
        [Service] ICommandHandler<AddLjvOperacaoVendaCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddLoteIntegracao(AddLoteIntegracaoCommand input,
        [Service] ICommandHandler<AddLoteIntegracaoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Returns the entity the handler built, so the client can select its fields in the same
    /// request.
    /// </summary>
    [Authorize]
    public Task<LnfNotaFiscalEntrada> AddNotaFiscalEntrada(AddNotaFiscalEntradaCommand input,
        [Service] ICommandHandler<AddNotaFiscalEntradaCommand, LnfNotaFiscalEntrada> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Like the other entity results, the client picks which fields of the returned LnfInutilizacao
    /// it receives.
    /// </summary>
    [Authorize]
    public Task<LnfInutilizacao> AddNotaFiscalInutilizada(AddNotaFiscalInutilizadaCommand input,
        [Service] ICommandHandler<AddNotaFiscalInutilizadaCommand, LnfInutilizacao> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<LnfNotaFiscalSaida> AddNotaFiscalSaida(AddNotaFiscalSaidaCommand input,
        [Service] ICommandHandler<AddNotaFiscalSaidaCommand, LnfNotaFiscalSaida> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Returns the created LjvPedido itself instead of a flag.
    /// </summary>
    [Authorize]
    public Task<LjvPedido> AddPedidoVenda(AddPedidoVendaCommand input,
        [Service] ICommandHandler<AddPedidoVendaCommand, LjvPedido> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddPrdItemFiscal(AddPrdItemFiscalCommand input,
        [Service] ICommandHandler<AddPrdItemFiscalCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddPrecoRemarcacao(AddPrecoRemarcacaoCommand input,
        [Service] ICommandHandler<AddPrecoRemarcacaoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddProduto(AddProdutoCommand input,
        [Service] ICommandHandler<AddProdutoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddProdutoAtributos(AddProdutoAtributosCommand input,
        [Service] ICommandHandler<AddProdutoAtributosCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddProdutoFotos(AddProdutoFotosCommand input,
        [Service] ICommandHandler<AddProdutoFotosCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Answers with an int, unlike the neighbouring product fields that return bool.
    /// </summary>
    [Authorize]
    public Task<int> AddProdutoMercadologico(AddProdutoMercadologicoCommand input,
        [Service] ICommandHandler<AddProdutoMercadologicoCommand, int> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddStkSaldoBloqueadoLoteExterno(AddStkSaldoBloqueadoLoteExternoCommand input,
        [Service] ICommandHandler<AddStkSaldoBloqueadoLoteExternoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Returns the same view type that the StkSaldoLoteExternoStatus query answers with.
    /// </summary>
    [Authorize]
    public Task<StkSaldoLoteExternoView> AddStkSaldoLoteExterno(AddStkSaldoLoteExternoCommand input,
        [Service] ICommandHandler<AddStkSaldoLoteExternoCommand, StkSaldoLoteExternoView> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Returns the PrdTabelaPreco entity the handler produced.
    /// </summary>
    [Authorize]
    public Task<PrdTabelaPreco> AddTabelaPreco(AddTabelaPrecoCommand input,
        [Service] ICommandHandler<AddTabelaPrecoCommand, PrdTabelaPreco> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<bool> AddTagRfid(AddTagRfidCommand input,
        [Service] ICommandHandler<AddTagRfidCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Deletion goes through the same handler pattern; the bool comes from the handler unchanged.
    /// </summary>
    [Authorize]
    public Task<bool> DeleteProdutoFotosExclusao(DeleteProdutoFotosExclusaoCommand input,
        [Service] ICommandHandler<DeleteProdutoFotosExclusaoCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Uses its own command type, separate from AddChaveNfStatusDome, so it resolves its own
    /// handler.
    /// </summary>
    [Authorize]
    public Task<bool> UpdateChaveNfStatusDome(UpdateChaveNfStatusDomeCommand input,
        [Service] ICommandHandler<UpdateChaveNfStatusDomeCommand, bool> handler)
    {
        return handler.Handle(input, default);
    }
}
