/*
 * Provides read-only branch endpoints at v{version}/Filial. The root GET returns one
 * FilialQueryResult for the query-string filters. GET changeTrack returns a list of change-track
 * rows. Both return the handler result directly, so ASP.NET Core serializes it as the 200 body,
 * and both forward the request cancellation token.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[ApiController]
[Route("v{version:apiVersion}/[controller]")]
public class FilialController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpGet]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<FilialQueryResult> Get(
        [FromServices]
        IQueryHandler<GetFilialQuery, FilialQueryResult> handler,[FromQuery] 
        GetFilialQuery query, 
        CancellationToken cancellationToken)
    {
        // A null result is returned as is. ASP.NET Core's default formatters then answer with 204
        // No Content instead of a JSON body.
        return await handler.Handle(query, cancellationToken);
    }

    [ApiVersion("1.0")]
    [HttpGet("changeTrack")]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<List<FilialChangeTrackQueryResult>> ChangeTrack(
        [FromServices]
        IQueryHandler<GetFilialChangeTrackQuery, List<FilialChangeTrackQueryResult>> handler,[FromQuery] 
        GetFilialChangeTrackQuery query,
        CancellationToken cancellationToken)
    {
        // An empty list is serialized as an empty JSON array with status 200.
        return await handler.Handle(query, cancellationToken);
    }
}
