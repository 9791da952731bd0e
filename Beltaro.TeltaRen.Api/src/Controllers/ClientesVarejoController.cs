/*
 * Exposes retail-client endpoints under v{version}/ClientesVarejo, and the controller itself holds
 * no state. Each action hands its bound request to a command or query handler that the service
 * container injects per request. A POST creates a client through a command handler. The
 * change-track listing and the single-client lookup go through query handlers, and their results
 * are serialized as JSON.
 */
using Asp.Versioning;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
[ApiVersion("1.0")]
public class ClientesVarejoController : ControllerBase
{
    
    [Authorize]
    [HttpPost]
    [ApiVersion("1.0")]
    [ProducesResponseType(200)]
    [ProducesResponseType(500)]
    [ProducesResponseType(401)]
    public async Task<IActionResult> Post(
        [FromServices] ICommandHandler<AddClienteVarejoCommand, Entity.ClientesVarejo> handler,
        [FromBody] AddClienteVarejoCommand value,
        CancellationToken cancellationToken)
    {
        // The entity the handler returns is thrown away, so the caller gets 200 with an empty body
        // whenever Handle finishes without throwing. An exception from Handle propagates out of
        // the action.
        await handler.Handle(value, cancellationToken);
        return new OkResult();
    }

    [Authorize]
    [HttpGet("ChangeTrack")]
    [ApiVersion("1.0")]
    [Consumes("application/json")]
    [Produces("application/json")]
    public async Task<List<Domain.Abstraction.QueryResults.ClientesVarejoChangeTrackQueryResult>> ChangeTrack(
        [FromServices] IQueryHandler<GetClientesVarejoChangeTrackQuery, List<Domain.Abstraction.QueryResults.ClientesVarejoChangeTrackQueryResult>> handler, [FromQuery]
        GetClientesVarejoChangeTrackQuery query)
    {
        // With CancellationToken.None, an aborted request does not cancel the handler's work.
        return await handler.Handle(query, CancellationToken.None);
    }

    [Authorize]
    [HttpGet]
    [ApiVersion("1.0")]
    [Consumes("application/json")]
    [Produces("application/json")]
    public async Task<Domain.Abstraction.QueryResults.ClientesVarejoQueryResult> Get([FromServices] 
        IQueryHandler<GetClientesVarejoByCodigoQuery, Domain.Abstraction.QueryResults.ClientesVarejoQueryResult> handler,
        [FromQuery] GetClientesVarejoByCodigoQuery query)
    {
        // The query-string fields are bound into GetClientesVarejoByCodigoQuery, and the handler's
        // single result becomes the JSON body.
        return await handler.Handle(query, CancellationToken.None);
    }
}
