/*
 * Lists and adds fiscal-note payment records through an unversioned route. It needs an
 * authenticated caller and is hidden from API explorer. Both actions are direct pass-throughs to
 * handlers.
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
[Authorize]
[ApiExplorerSettings(IgnoreApi = true)]
public class LojaNotaFiscalPagamentoController : ControllerBase
{
    [HttpGet]
    public async Task<List<LojaNotaFiscalPagamento>> GetAll([FromServices] IQueryHandler<GetAllLojaNotaFiscalPagamentoQuery, List<LojaNotaFiscalPagamento>> handler, [FromQuery] GetAllLojaNotaFiscalPagamentoQuery query)
    {
        return await handler.Handle(query);
    }

    [HttpPost]
    public async Task<LojaNotaFiscalPagamento> Post([FromServices] ICommandHandler<AddLojaNotaFiscalPagamentoCommand, LojaNotaFiscalPagamento> handler, [FromBody] AddLojaNotaFiscalPagamentoCommand command)
    {
        // The entity the handler returns is sent back as the response body.
        return await handler.Handle(command);
    }
}
