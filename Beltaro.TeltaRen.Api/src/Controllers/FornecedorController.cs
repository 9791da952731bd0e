/*
 * Provides supplier endpoints at v{version}/Fornecedor. GET Sequencial returns a string computed
 * by a query handler. POST creates a supplier and returns the created entity. The POST is excluded
 * from the API explorer, so generated API documentation does not list it, but authorized clients
 * can still call the route.
 */
using Asp.Versioning;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Entity;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Beltaro.TeltaRen.Api.Controllers;
[Route("v{version:apiVersion}/[controller]")]
[ApiController]
[ApiVersion("1.0")]
public class FornecedorController : ControllerBase
{
    /// <summary>
    /// Retorna Sequencial do Fornecedor
    /// </summary>
    [ApiVersion("1.0")]
    [HttpGet("Sequencial")]
    [Consumes("application/json")]
    [Produces("application/json")]
    [Authorize]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    [ProducesResponseType(typeof(FornecedorQueryResult), StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status500InternalServerError)]
    public async Task<IActionResult> Get(
        
        IQueryHandler<GetAllFornecedorQuery, string> handler,
        [FromQuery] GetAllFornecedorQuery query, CancellationToken cancellationToken)
    {
        // Ok wraps the handler's string, so the response body is that string with status 200.
        return Ok(await handler.Handle(query, cancellationToken));
    }
    
    [HttpPost]
    [Authorize]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<Fornecedor> Post(
        
        [FromServices]
        ICommandHandler<AddFornecedorCommand,Fornecedor> handler,[FromBody] 
        AddFornecedorCommand command)
    {
        // Here default means CancellationToken.None, so a dropped request does not stop the
        // creation. The Fornecedor the handler returns becomes the 200 body.
        return await handler.Handle(command, default);
    }
}
