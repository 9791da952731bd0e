/*
 * Looks up ClientesVarejo records through the injected query's ByCodigoCliente selection for the
 * request's CodigoCliente and returns all matches as a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllClientesVarejoQueryHandler : IQueryHandler<GetAllClientesVarejoQuery, List<ClientesVarejo>>
{
    IClientesVarejoQuery clientesVarejoQuery;
    public GetAllClientesVarejoQueryHandler(IClientesVarejoQuery query)
    {
        clientesVarejoQuery = query;
    }

    /// <summary>
    /// The ToListAsync task is returned unawaited. The query runs, and any failure surfaces, when
    /// the caller awaits it.
    /// </summary>
    public Task<List<ClientesVarejo>> Handle(GetAllClientesVarejoQuery request, CancellationToken cancellationToken = default)
    {
        return clientesVarejoQuery
            .ByCodigoCliente(request.CodigoCliente)
            .AsQueryable()
            .ToListAsync(cancellationToken)
            ;
    }
}
