/*
 * Narrows LojaNotaFiscalItemNve rows with ByPkNf on the request's branch, note number, series,
 * print item, size sub-item and Nve, then materializes them with EF Core.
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

public class GetAllLojaNotaFiscalItemNveQueryHandler : IQueryHandler<GetAllLojaNotaFiscalItemNveQuery, List<LojaNotaFiscalItemNve>>
{
    private readonly ILojaNotaFiscalItemNveQuery _query;

    public GetAllLojaNotaFiscalItemNveQueryHandler(ILojaNotaFiscalItemNveQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// AsQueryable exposes the filtered result as an IQueryable so EF Core's ToListAsync can run it
    /// asynchronously and honour the cancellation token. The task is returned without awaiting.
    /// </summary>
    public Task<List<LojaNotaFiscalItemNve>> Handle(GetAllLojaNotaFiscalItemNveQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByPkNf(request.CodigoFilial, request.NfNumero, request.SerieNf, request.ItemImpressao, request.SubItemTamanho, request.Nve)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
