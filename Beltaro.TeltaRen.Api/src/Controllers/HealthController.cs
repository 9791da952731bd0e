/*
 * Reports database health at v{version}/Health by running a freshly built GetHealthDbQuery through
 * its handler.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class HealthController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpGet]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> Get(
        [FromServices] IQueryHandler<GetHealthDbQuery, bool> handler, CancellationToken cancellationToken)
    {
        // The handler's bool is ignored, so any call that completes yields 200, and only an
        // exception changes the outcome. Callers must also be authorized.
        await handler.Handle(new GetHealthDbQuery(), cancellationToken);
        return Ok();
    }
}
