/*
 * Exposes the read side of the API as GraphQL query fields. The [Service] parameter of each field
 * is filled from the service container with the handler for its request and result types, and
 * stays out of the schema. Each field passes the input on unchanged with CancellationToken default
 * and returns the handler's task. Every field except Authentication carries [Authorize].
 * Authentication is therefore the one field callable without authentication, and it is the only
 * one served by an ICommandHandler instead of an IQueryHandler. Results marked with ? may come
 * back null.
 */
using HotChocolate;
using HotChocolate.Authorization;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;
using Beltaro.NeoX.Domain.Abstraction.Models.Estoque;
using Beltaro.NeoX.Domain.Abstraction.Models.Loja;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Domain.Abstraction.Models.Preco;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using LjvAtendimentoMonitoriaView = Beltaro.NeoX.Domain.Abstraction.Models.LjvAtendimentoMonitoriaView;

namespace Beltaro.NeoX.Api.GraphQl;

/// <summary>
/// Its public methods become the query fields when the GraphQL server registers this type as the
/// query type.
/// </summary>
public class Query
{
    /// <summary>
    /// Has no [Authorize], so it can be reached before the caller has been authenticated.
    /// </summary>
    public Task<AuthenticationView> Authentication(AuthenticationRequestQuery input,
        [Service] ICommandHandler<AuthenticationRequestQuery, AuthenticationView> handler)
    {
        // The handler is resolved as a command handler, so its registration must use
        // ICommandHandler with this request and result pair.
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LjvAtendimentoView>> Atendimento(AtendimentoRequestQuery input,
        [Service] IQueryHandler<AtendimentoRequestQuery, List<LjvAtendimentoView>> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LjvAtendimentoClarityView>> AtendimentoClarity(AtendimentoClarityRequestQuery input,
        [Service] IQueryHandler<AtendimentoClarityRequestQuery, List<LjvAtendimentoClarityView>> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LjvAtendimentoDocFiscalWithAtendimentoView>> AtendimentoDocFiscal(AtendimentoDocFiscalRequestQuery input,
        [Service] IQueryHandler<AtendimentoDocFiscalRequestQuery, List<LjvAtendimentoDocFiscalWithAtendimentoView>> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LjvAtendimentoMonitoriaView>> AtendimentoMonitoria(AtendimentoMonitoriaRequestQuery input,
        [Service] IQueryHandler<AtendimentoMonitoriaRequestQuery, List<LjvAtendimentoMonitoriaView>> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// The handler may return null when nothing matches, and the field then resolves to null.
    /// </summary>
    [Authorize]
    public Task<CrmPfjView?> CrmPfj(CrmPfjRequestQuery input,
        [Service] IQueryHandler<CrmPfjRequestQuery, CrmPfjView?> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Takes no arguments, so the field has none in the schema.
    /// </summary>
    [Authorize]
    public Task<bool> GetHealthDb([Service] IQueryHandler<GetHealthDbQuery, bool> handler)
    {
        // Builds a fresh, empty GetHealthDbQuery on each call, because the client supplies
        // nothing.
        return handler.Handle(new GetHealthDbQuery(), default);
    }

    /// <summary>
    /// The result type is named LjvCaixaCtrlIView, not the LjvCaixaCtrlView model, and the handler
    /// registration must use that exact type.
    /// </summary>
    [Authorize]
    public Task<LjvCaixaCtrlIView?> LjvCaixaCtrl(LjvCaixaCtrlRequestQuery input,
        [Service] IQueryHandler<LjvCaixaCtrlRequestQuery, LjvCaixaCtrlIView?> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<LjvCaixaLancamentoView?> LjvCaixaLancamento(LjvCaixaLancamentoRequestQuery input,
        [Service] IQueryHandler<LjvCaixaLancamentoRequestQuery, LjvCaixaLancamentoView?> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// The whole list may be null, so a client must handle both null and an empty list.
    /// </summary>
    [Authorize]
    public Task<List<LnfStatusNotaFiscalDomeView>?> LnfStatusNotaFiscalDome(LnfStatusNotaFiscalDomeRequestQuery input,
        [Service] IQueryHandler<LnfStatusNotaFiscalDomeRequestQuery, List<LnfStatusNotaFiscalDomeView>?> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Answers with a single long value from the handler, not a view.
    /// </summary>
    [Authorize]
    public Task<long> LoteIntegracao(LoteIntegracaoRequestQuery input,
        [Service] IQueryHandler<LoteIntegracaoRequestQuery, long> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LnfNotaFiscalEntradaView>?> NotaFiscalEntrada(NotaFiscalEntradaRequestQuery input,
        [Service] IQueryHandler<NotaFiscalEntradaRequestQuery, List<LnfNotaFiscalEntradaView>?> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<LnfNotaFiscalEntradaView?> NotaFiscalEntradaConsumivel(NotaFiscalEntradaConsumivelRequestQuery input,
        [Service] IQueryHandler<NotaFiscalEntradaConsumivelRequestQuery, LnfNotaFiscalEntradaView?> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// The list itself carries no ?, unlike the invoice list fields around it.
    /// </summary>
    [Authorize]
    public Task<List<StkRomaneioNfView>> NotaFiscalRomaneio(NotaFiscalRomaneioRequestQuery input,
        [Service] IQueryHandler<NotaFiscalRomaneioRequestQuery, List<StkRomaneioNfView>> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<LnfNotaFiscalSaidaView>?> NotaFiscalSaida(NotaFiscalSaidaRequestQuery input,
        [Service] IQueryHandler<NotaFiscalSaidaRequestQuery, List<LnfNotaFiscalSaidaView>?> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<LnfNotaFiscalSaidaView?> NotaFiscalSaidaConsumivel(NotaFiscalSaidaConsumivelRequestQuery input,
        [Service] IQueryHandler<NotaFiscalSaidaConsumivelRequestQuery, LnfNotaFiscalSaidaView?> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<PrecoView>?> Preco(PrecoRequestQuery input,
        [Service] IQueryHandler<PrecoRequestQuery, List<PrecoView>?> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<StkRomaneioAjusteInventarioView?> StkRomaneioAjuste(StkRomaneioAjusteRequestQuery input,
        [Service] IQueryHandler<StkRomaneioAjusteRequestQuery, StkRomaneioAjusteInventarioView?> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// The handler fills one page of the batch, so the view carries the page fields besides the
    /// batch header.
    /// </summary>
    [Authorize]
    public Task<StkSaldoLoteExternoItemView> StkSaldoLoteExternoItem(StkSaldoLoteExternoItemRequestQuery input,
        [Service] IQueryHandler<StkSaldoLoteExternoItemRequestQuery, StkSaldoLoteExternoItemView> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Returns the same view type that the AddStkSaldoLoteExterno mutation returns.
    /// </summary>
    [Authorize]
    public Task<StkSaldoLoteExternoView> StkSaldoLoteExternoStatus(StkSaldoLoteExternoStatusRequestQuery input,
        [Service] IQueryHandler<StkSaldoLoteExternoStatusRequestQuery, StkSaldoLoteExternoView> handler)
    {
        return handler.Handle(input, default);
    }

    [Authorize]
    public Task<List<StkSaldoSkuBloqueadoView>> StkSaldoSkuBloqueado(StkSaldoSkuBloqueadoRequestQuery input,
        [Service] IQueryHandler<StkSaldoSkuBloqueadoRequestQuery, List<StkSaldoSkuBloqueadoView>> handler)
    {
        return handler.Handle(input, default);
    }

    /// <summary>
    /// Looks up one PrdSkuEpcView and yields null when the handler finds none.
    /// </summary>
    [Authorize]
    public Task<PrdSkuEpcView?> TagRfid(TagRfidRequestQuery input,
        [Service] IQueryHandler<TagRfidRequestQuery, PrdSkuEpcView?> handler)
    {
        return handler.Handle(input, default);
    }
}
