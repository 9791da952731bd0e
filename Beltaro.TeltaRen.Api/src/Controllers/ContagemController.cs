/*
 * Accepts counting submissions at v{version}/Contagem. Its single POST hands the JSON body to a
 * command handler and answers 200 once the handler completes.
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
 public class ContagemController : ControllerBase
{
    
    /// <summary>
    /// The API version is declared only on this action, since the class has no ApiVersion
    /// attribute. The Contagem the handler returns is dropped.
    /// </summary>
    [HttpPost]
    [ApiVersion("1.0")]
    [Authorize]
    public async Task<IActionResult> Post(
        [FromServices]
        ICommandHandler<AddContagemCommand, Contagem> handler,[FromBody] 
        AddContagemCommand command, 
        CancellationToken cancellationToken)
    {
        await handler.Handle(command, cancellationToken);
        return new OkResult();
    }
   
}
