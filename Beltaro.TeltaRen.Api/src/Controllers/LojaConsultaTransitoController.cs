/*
 * Answers an authenticated, versioned GET about store items in transit by running a query handler
 * and wrapping its list in a 200 response. It forwards the request's cancellation token.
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
public class LojaConsultaTransitoController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpGet()]
    [Consumes("application/json"), Produces("application/json")]
    [Authorize]
    [ProducesResponseType(401)]
    [ProducesResponseType(typeof(List<LojaConsultaTransitoQueryResult>), 200)]
    [ProducesResponseType(500)]
    public async Task<IActionResult> Get([FromServices] IQueryHandler<LojaConsultaTransitoQuery, List<LojaConsultaTransitoQueryResult>> handler,
        [FromQuery] LojaConsultaTransitoQuery query, CancellationToken cancellationToken)
    {
        var result = await handler.Handle(query, cancellationToken);
        // Ok wraps the list in an ObjectResult, so the declared 200 type matches the IActionResult
        // signature.
        return Ok(result);
    }
}
