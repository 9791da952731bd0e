/*
 * Records a store sale by passing the JSON command to its handler and returning an empty 200.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class LojaVendaController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpPost()]
    [Authorize]
    public async Task<IActionResult> Post([FromServices] ICommandHandler<AddLojaVendaCommand, LojaVendaPgto> handler,
        [FromBody] AddLojaVendaCommand command, CancellationToken cancellationToken)
    {
        // The LojaVendaPgto result is discarded. The client sees only success, or the exception
        // the handler throws.
        await handler.Handle(command, cancellationToken);

        return new OkResult();
    }
}
