/*
 * Accepts and lists store fiscal notes. Two actions stay out of API explorer output: one lists
 * notes, and the older POST sits at "PostOld". Two visible POSTs send note and stock-movement
 * commands to their handlers and return an empty 200. Each action resolves its own handler from
 * dependency injection.
 */
using System.Collections.Generic;
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class LojaNotaFiscalController : ControllerBase
{
    /// <summary>
    /// This is hidden from API explorer, but it still answers at "v1/LojaNotaFiscal".
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [ApiVersion("1.0")]
    [HttpGet]
    [Authorize]
    public Task<List<LojaNotaFiscal>> GetAll([FromServices] IQueryHandler<GetAllLojaNotaFiscalQuery, List<LojaNotaFiscal>> handler, [FromQuery] GetAllLojaNotaFiscalQuery query)
    {
        // The handler's task is returned without await, so its result or exception reaches the
        // framework through that task.
        return handler.Handle(query);
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [ApiVersion("1.0")]
    [HttpPost, Route("PostOld")]
    [Authorize]
    public Task<LojaNotaFiscal> Post([FromServices] ICommandHandler<AddLojaNotaFiscalCommand, LojaNotaFiscal> handler, [FromBody] AddLojaNotaFiscalCommand command)
    {
        return handler.Handle(command);
    }

    [ApiVersion("1.0")]
    [HttpPost()]
    [Authorize]
    public async Task<IActionResult> PostConsumiveisAsync([FromServices] ICommandHandler<LojaNotaFiscalCommand, LojaNotaFiscal> handler,
        [FromBody] LojaNotaFiscalCommand value, CancellationToken cancellationToken)
    {
        await handler.Handle(value, cancellationToken);

        return new OkResult();
    }

    /// <summary>
    /// The LojaNotaFiscal that the handler returns is discarded. Callers get only an empty 200 at
    /// "v1/LojaNotaFiscal/LojaMovimento".
    /// </summary>
    [ApiVersion("1.0")]
    [HttpPost, Route("LojaMovimento")]
    [Authorize]
    public async Task<IActionResult> PostLojaMovimentoAsync([FromServices] ICommandHandler<AddLojaEstoqueMovimentoCommand, LojaNotaFiscal> handler,
        [FromBody] AddLojaEstoqueMovimentoCommand command, CancellationToken cancellationToken)
    {
        await handler.Handle(command, cancellationToken);

        return new OkResult();
    }
}
