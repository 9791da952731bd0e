/*
 * Lists Representante rows selected by ByRepresentante using the request's Representante value,
 * executed through EF Core's ToListAsync.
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

public class GetAllRepresentanteQueryHandler : IQueryHandler<GetAllRepresentanteQuery, List<Representante>>
{
    private readonly IRepresentanteQuery _query;

    public GetAllRepresentanteQueryHandler(IRepresentanteQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// AsQueryable lets the async EF Core extension run the filtered sequence. The cancellation
    /// token is forwarded so an aborted request stops the database read.
    /// </summary>
    public Task<List<Representante>> Handle(GetAllRepresentanteQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByRepresentante(request.Representante)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
