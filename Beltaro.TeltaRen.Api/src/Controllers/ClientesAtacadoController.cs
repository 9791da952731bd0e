/*
 * Serves wholesale-client records over HTTP by passing each request straight to a query or command
 * handler resolved from dependency injection, with no logic in between. The route has no version
 * segment, both actions need an authenticated caller, and API explorer output leaves them out.
 */
using System.Collections.Generic;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("[controller]")]
[ApiController]
[ApiExplorerSettings(IgnoreApi = true)]
[Authorize]
public class ClientesAtacadoController : ControllerBase
{
    [HttpGet]
    public async Task<List<ClientesAtacado>> GetAll([FromServices] IQueryHandler<GetAllClientesAtacadoQuery, List<ClientesAtacado>> handler, [FromQuery] GetAllClientesAtacadoQuery query)
    {
        // Query-string values are bound into the query object, and the list the handler returns
        // becomes the JSON response body.
        return await handler.Handle(query);
    }

    [HttpPost]
    public async Task<ClientesAtacado> Post([FromServices] ICommandHandler<AddClientesAtacadoCommand, ClientesAtacado> handler, [FromBody] AddClientesAtacadoCommand command)
    {
        return await handler.Handle(command);
    }
}
