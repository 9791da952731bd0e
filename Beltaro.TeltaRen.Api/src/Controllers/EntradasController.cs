/*
 * Receives entries at v{version}/Entradas. It passes the posted EntradasCommand to its command
 * handler and replies with 201 once the handler completes.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class EntradasController : ControllerBase
{
    /// <summary>
    /// Adiciona Entradas
    /// </summary>
    [ApiVersion("1.0")]
    [HttpPost]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(StatusCodes.Status201Created)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public async Task<IActionResult> PostAsync(
        [FromServices]
        ICommandHandler<EntradasCommand, Entradas> handler,[FromBody] 
        EntradasCommand value, 
        CancellationToken cancellationToken)
    {
        await handler.Handle(value, cancellationToken);
        // The 201 body echoes the posted command rather than the Entradas the handler returned.
        // The Location header is the fixed text "/controller".
        return Created("/controller", value);
    }
}
