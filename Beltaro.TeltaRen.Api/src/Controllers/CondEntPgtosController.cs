/*
 * Serves entry payment conditions at v{version}/CondEntPgtos. GET binds query-string fields into a
 * CondEntPgtosQuery and returns the handler's list. POST binds a JSON body into an
 * AddCondEntPgtosCommand and runs it. Both actions pass the request's cancellation token on, so a
 * client that disconnects can stop the work.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;
 
[Route("v{version:apiVersion}/[controller]")]
[ApiController]
[ApiVersion("1.0")]
public class CondEntPgtosController : ControllerBase
{
    /// <summary>
    /// Retorna Condição de Entrada
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet]
    [Consumes("application/json")]
    [Produces("application/json")]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(typeof(List<Domain.Abstraction.QueryResults.CondEntPgtosQueryResult>), StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public async Task<IActionResult> Get(
        [FromServices] IQueryHandler<CondEntPgtosQuery, List<Domain.Abstraction.QueryResults.CondEntPgtosQueryResult>> handler,
        [FromQuery] CondEntPgtosQuery query, CancellationToken cancellationToken)
    {
        // Ok wraps the list, so the response is 200 with the list as JSON, and an empty list still
        // gives 200.
        return Ok(await handler.Handle(query, cancellationToken));
    }
    
    [ApiVersion("1.0")]
    [HttpPost]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> PostAsync(
        [FromServices]ICommandHandler<AddCondEntPgtosCommand,bool> handler,
        [FromBody] AddCondEntPgtosCommand value,
        CancellationToken cancellationToken)
    {
        // The handler's bool is not checked. The response is 200 with no body whenever Handle
        // returns, whether it yields true or false.
        await handler.Handle(value, cancellationToken);
        return new OkResult();
    }
}
