/*
 * Records store cash-register entries and cash-control data through two POST actions that forward
 * the JSON body to command handlers. The controller discards what the handlers return and answers
 * with an empty 200 when they finish.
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
public class LojaCaixaLancamentosController : ControllerBase
{
    [ApiVersion("1.0")]
    [HttpPost()]
    [Authorize]
    [ProducesResponseType(200)]
    [ProducesResponseType(500)]
    [ProducesResponseType(401)]
    public async Task<IActionResult> PostAsync([FromServices] ICommandHandler<AddLojaCaixaLancamentosCommand, LojaCaixaLancamento> handler,
        [FromBody] AddLojaCaixaLancamentosCommand value, CancellationToken cancellationToken)
    {
        // The returned entity is thrown away. If the handler throws, the exception propagates and
        // OkResult is never reached.
        await handler.Handle(value, cancellationToken);

        return new OkResult();
    }


    #region CAIXA CTL

    /// <summary>
    /// This is combined with the class route, giving "v1/LojaCaixaLancamentos/CaixaCtrl". The
    /// handler's bool result is ignored, so a false result still produces a 200.
    /// </summary>
    [ApiVersion("1.0")]
    [HttpPost]
    [Route("CaixaCtrl")]
    [Authorize]
    [ProducesResponseType(200)]
    [ProducesResponseType(500)]
    [ProducesResponseType(401)]
    public async Task<IActionResult> PostCaixaCtrlAsync([FromServices] ICommandHandler<AddLojaCaixaLancamentosCtrlCommand, bool> handler,
        [FromBody] AddLojaCaixaLancamentosCtrlCommand value, CancellationToken cancellationToken)
    {
        await handler.Handle(value, cancellationToken);

        return new OkResult();
    }

    #endregion
}
