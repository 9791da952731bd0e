/*
 * Lists and adds sales-representative records through an unversioned, authenticated route that is
 * hidden from API explorer.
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
public class RepresentanteController : ControllerBase
{
    [HttpGet]
    public async Task<List<Representante>> GetAll([FromServices] IQueryHandler<GetAllRepresentanteQuery, List<Representante>> handler, [FromQuery] GetAllRepresentanteQuery query)
    {
        return await handler.Handle(query);
    }

    /// <summary>
    /// The command is read from the JSON body. The stored entity the handler returns is echoed back
    /// as the response.
    /// </summary>
    [HttpPost]
    public async Task<Representante> Post([FromServices] ICommandHandler<AddRepresentanteCommand, Representante> handler, [FromBody] AddRepresentanteCommand command)
    {
        return await handler.Handle(command);
    }
}
