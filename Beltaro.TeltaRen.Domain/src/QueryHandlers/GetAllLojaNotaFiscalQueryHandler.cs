/*
 * Retrieves the LojaNotaFiscal headers matching branch, note number and series through
 * ILojaNotaFiscalQuery, executed asynchronously by EF Core.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllLojaNotaFiscalQueryHandler : IQueryHandler<GetAllLojaNotaFiscalQuery, List<LojaNotaFiscal>>
{
    private readonly ILojaNotaFiscalQuery _query;

    public GetAllLojaNotaFiscalQueryHandler(ILojaNotaFiscalQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// The task is returned without awaiting, so cancellation through the token and any database
    /// error appear on the awaited task.
    /// </summary>
    public Task<List<LojaNotaFiscal>> Handle(GetAllLojaNotaFiscalQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByPkNf(request.CodigoFilial, request.NfNumero, request.SerieNf)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
