/*
 * Reads product-kit data through versioned GET endpoints, each a thin pass-through to a query
 * handler taken from dependency injection. The controller keeps no state, so each request depends
 * only on its query-string values and on the handler registered for that query type.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

/// <summary>
/// The version placeholder is filled from the action's ApiVersion, so for 1.0 the first action
/// answers at "v1/KitProduto/getKitProduto".
/// </summary>
[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class KitProdutoController : ControllerBase
{
    public KitProdutoController()
    {
    }

    [ApiVersion("1.0")]
    [HttpGet("getKitProduto")]
    [Consumes("application/json"), Produces("application/json")]
    [Authorize]
    public async Task<KitProdutoCommand> GetKitProduto([FromServices] IQueryHandler<KitProdutoQuery, KitProdutoCommand> handler, [FromQuery] KitProdutoQuery query)
    {
        return await handler.Handle(query);
    }

    /// <summary>
    /// Consumes only rejects a request whose Content-Type is set to something other than JSON. A
    /// GET with no Content-Type still reaches the action.
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet("ChangeTrackKitProduto")]
    [Consumes("application/json"), Produces("application/json")]
    [Authorize]
    public async Task<List<KitProdutoChangeTrack>> ChangeTrackKitProduto([FromServices] IQueryHandler<GetKitProdutoChangeTrackQuery, List<KitProdutoChangeTrack>> handler, [FromQuery] GetKitProdutoChangeTrackQuery query)
    {
        return await handler.Handle(query);
    }
}
