/*
 * Builds a filter from every key field of the request (branch, note number, series, tax id, print
 * item and size sub-item) through the injected ILojaNotaFiscalImpostoQuery, then runs it through
 * EF Core to return the matching LojaNotaFiscalImposto rows as a list.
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

public class GetAllLojaNotaFiscalImpostoQueryHandler : IQueryHandler<GetAllLojaNotaFiscalImpostoQuery, List<LojaNotaFiscalImposto>>
{
    private readonly ILojaNotaFiscalImpostoQuery _query;

    public GetAllLojaNotaFiscalImpostoQueryHandler(ILojaNotaFiscalImpostoQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// IdImposto is read with .Value, so a request without it throws InvalidOperationException.
    /// Because Handle returns the task without awaiting, that throw reaches the caller directly
    /// instead of surfacing inside the returned task.
    /// </summary>
    public Task<List<LojaNotaFiscalImposto>> Handle(GetAllLojaNotaFiscalImpostoQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByPkNfItemImposto(request.CodigoFilial, request.NfNumero, request.SerieNf, request.IdImposto.Value, request.ItemImpressao, request.SubItemTamanho)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
