/*
 * Serves exit payment conditions at v{version}/CondSaidasPgtos in the same shape as the entry
 * conditions. GET turns query-string fields into a CondSaidasPgtosQuery and returns a list of
 * CondSaidasPgtosQueryResult. POST runs an AddCondSaidasPgtosCommand taken from the JSON body. The
 * request cancellation token reaches both handlers.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
 
namespace Beltaro.TeltaRen.Api.Controllers;
[Route("v{version:apiVersion}/[controller]")]
[ApiController]
[ApiVersion("1.0")]
public class CondSaidasPgtosController : ControllerBase
{
    /// <summary>
    /// Retorna Condição de Saída
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet]
    [Consumes("application/json")]
    [Produces("application/json")]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(typeof(List<CondEntPgtosQueryResult>), StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public async Task<IActionResult> GetAsync(
        [FromServices] IQueryHandler<CondSaidasPgtosQuery, List<CondSaidasPgtosQueryResult>> handler,
        [FromQuery] CondSaidasPgtosQuery query, CancellationToken cancellationToken)
    {
        // The list is wrapped in Ok, so the response is 200 with a JSON array, which may be empty.
        return Ok(await handler.Handle(query, cancellationToken));
    }
    
    [ApiVersion("1.0")]
    [HttpPost]  
    [Authorize]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> PostAsync(
        [FromServices]ICommandHandler<AddCondSaidasPgtosCommand,bool> commandHandler,
        [FromBody] AddCondSaidasPgtosCommand value,
        CancellationToken cancellationToken)
    {
        await commandHandler.Handle(value, cancellationToken);
        // The command handler's bool outcome is ignored, and only an exception from Handle keeps
        // this 200 from being sent.
        return new OkResult();
    }
}
