/*
 * Fetches LojaNotaFiscalItem rows through ILojaNotaFiscalItemQuery, filtered by branch, note
 * number, series, print item and size sub-item, and returns them as a list.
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

public class GetAllLojaNotaFiscalItemQueryHandler : IQueryHandler<GetAllLojaNotaFiscalItemQuery, List<LojaNotaFiscalItem>>
{
    private readonly ILojaNotaFiscalItemQuery _query;

    public GetAllLojaNotaFiscalItemQueryHandler(ILojaNotaFiscalItemQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// No field is checked here, so any filtering of null values depends on ByPklojaNfItem. With no
    /// match the result is an empty list, not null.
    /// </summary>
    public Task<List<LojaNotaFiscalItem>> Handle(GetAllLojaNotaFiscalItemQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByPklojaNfItem(request.CodigoFilial, request.NfNumero, request.SerieNf, request.ItemImpressao, request.SubItemTamanho)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
