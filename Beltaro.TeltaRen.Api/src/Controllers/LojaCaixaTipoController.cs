/*
 * Reads store cash-register types through two authenticated GET endpoints. One returns the current
 * result, and the other returns change-tracking entries built from query-string filters. Both
 * forward the request's cancellation token to their handler.
 */
using System.Collections.Generic;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Asp.Versioning;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Api.Controllers;

[ApiController]
[Route("v{version:apiVersion}/[controller]")]
public class LojaCaixaTipoController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpGet()]
    [Authorize]
    [ProducesResponseType(200)]
    [ProducesResponseType(500)]
    [ProducesResponseType(401)]
    public async Task<LojaCaixaTipoQueryResult> Get([FromServices] IQueryHandler<GetLojaCaixaTipoQuery, LojaCaixaTipoQueryResult> handler,
        [FromQuery] GetLojaCaixaTipoQuery query, CancellationToken cancellationToken)
    {
        // The token is the request-abort token, so the handler can observe a client disconnect.
        // The result object is serialized directly as the body.
        return await handler.Handle(query, cancellationToken);
    }

    /// <summary>
    /// This maps to "v1/LojaCaixaTipo/changeTrack" for version 1.0. It returns a list instead of
    /// the single result object that Get returns.
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet("changeTrack")]
    [Authorize]
    [ProducesResponseType(200)]
    [ProducesResponseType(500)]
    [ProducesResponseType(401)]
    public async Task<List<LojaCaixaTipoChangeTrackQueryResult>> ChangeTrack([FromServices] IQueryHandler<GetLojaCaixaTipoChangeTrackQuery, List<LojaCaixaTipoChangeTrackQueryResult>> handler,
        [FromQuery] GetLojaCaixaTipoChangeTrackQuery query, CancellationToken cancellationToken)
    {
        return await handler.Handle(query, cancellationToken);
    }
}
