/*
 * Lists and adds NVE records for fiscal-note items through an unversioned, authenticated route
 * that API explorer output leaves out. Each action simply returns what its handler returns.
 */
using System.Collections.Generic;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("[controller]")]
[ApiController]
[ApiExplorerSettings(IgnoreApi = true)]
[Authorize]
public class LojaNotaFiscalItemNveController : ControllerBase
{
    /// <summary>
    /// Any filters come from the query string. No cancellation token is passed to the handler.
    /// </summary>
    [HttpGet]
    public async Task<List<LojaNotaFiscalItemNve>> GetAll([FromServices] IQueryHandler<GetAllLojaNotaFiscalItemNveQuery, List<LojaNotaFiscalItemNve>> handler, [FromQuery] GetAllLojaNotaFiscalItemNveQuery query)
    {
        return await handler.Handle(query);
    }

    [HttpPost]
    public async Task<LojaNotaFiscalItemNve> Post([FromServices] ICommandHandler<AddLojaNotaFiscalItemNveCommand, LojaNotaFiscalItemNve> handler, [FromBody] AddLojaNotaFiscalItemNveCommand command)
    {
        return await handler.Handle(command);
    }
}
