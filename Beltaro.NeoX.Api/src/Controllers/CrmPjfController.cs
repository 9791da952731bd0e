/*
 * Serves a GET at the controller's route: query-string values are bound into a request object and
 * sent through MediatR, and the handler's list is returned.
 */
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Domain.Abstraction.Models;

namespace Beltaro.NeoX.Api.Controllers;

[ApiController]
[Route("[controller]")]
public class CrmPjfController : ControllerBase
{
    private readonly IMediator _Mediator;

    public CrmPjfController(IMediator mediator)
    {
        _Mediator = mediator;
    }

    /// <summary>
    /// Requests without an authenticated user are turned away before the mediator is reached.
    /// </summary>
    [HttpGet]
    [Authorize]
    public Task<List<CrmPfjView>> Get([FromQuery] CrmPfjRequestQuery query)
    {
        return _Mediator.Send(query);
    }
}
