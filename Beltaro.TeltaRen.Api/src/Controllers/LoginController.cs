/*
 * Takes login credentials in a JSON body and returns whatever result the login command handler
 * produces. This is the only action in these controllers that accepts unauthenticated callers.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;

[Route("v{version:apiVersion}/[controller]")]
[ApiController]
public class LoginController : ControllerBase
{
    /// <summary>
    /// AllowAnonymous lets callers in without a token, so they can obtain one. The
    /// ProducesResponseType attributes only describe responses for API docs and never send a 401 by
    /// themselves.
    /// </summary>
    [ApiVersion("1.0")]
    [HttpPost]
    [AllowAnonymous]
    [ProducesResponseType(typeof(LoginResult), 200)]
    [ProducesResponseType(401)]
    public async Task<LoginResult> Login([FromServices] ICommandHandler<LoginCommand, LoginResult> handler,
        [FromBody] LoginCommand query,  CancellationToken cancellationToken)
    {
        return await handler.Handle(query, cancellationToken);
    }
}
