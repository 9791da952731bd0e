/*
 * Provides price data through two authenticated, versioned GET endpoints. One returns
 * change-tracking entries, and the other returns price-markdown data. Each runs a query handler
 * with the request's cancellation token and wraps the result in Ok.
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

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class PrecosController : ControllerBase
{
    /// <summary>
    /// This answers at "v1/Precos/ChangeTrack". The ProducesResponseType entries only document the
    /// 200 list shape and possible 401 and 500 responses.
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet("ChangeTrack")]
    [Consumes("application/json"), Produces("application/json")]
    [Authorize]
    [ProducesResponseType(401)]
    [ProducesResponseType(typeof(List<PrecosChangeTrackQueryResult>), 200)]
    [ProducesResponseType(500)]
    public async Task<IActionResult> GetChangeTrack([FromServices] IQueryHandler<GetPrecosChangeTrackQuery, List<PrecosChangeTrackQueryResult>> handler,
        [FromQuery] GetPrecosChangeTrackQuery query, CancellationToken cancellationToken)
    {
        var result = await handler.Handle(query, cancellationToken);
        return Ok(result);
    }

    /// <summary>
    /// Unlike ChangeTrack, this returns a single result object rather than a list, at
    /// "v1/Precos/PrecosRemarcacao".
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet("PrecosRemarcacao")]
    [Consumes("application/json"), Produces("application/json")]
    [Authorize]
    [ProducesResponseType(401)]
    [ProducesResponseType(typeof(PrecosRemarcacaoQueryResult), 200)]
    [ProducesResponseType(500)]
    public async Task<IActionResult> GetPrecosRemarcacao([FromServices] IQueryHandler<GetPrecosRemarcacaoQuery, PrecosRemarcacaoQueryResult> handler,
        [FromQuery] GetPrecosRemarcacaoQuery query, CancellationToken cancellationToken)
    {
        var result = await handler.Handle(query, cancellationToken);
        return Ok(result);
    }
}
