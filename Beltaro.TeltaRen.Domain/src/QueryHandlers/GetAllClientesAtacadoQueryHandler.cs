/*
 * Looks up ClientesAtacado records through the injected query's ByClienteAtacado selection for the
 * request's ClienteAtacado and returns all matches as a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllClientesAtacadoQueryHandler : IQueryHandler<GetAllClientesAtacadoQuery, List<ClientesAtacado>>
{
    IClientesAtacadoQuery clientesAtacadoQuery;
    public GetAllClientesAtacadoQueryHandler(IClientesAtacadoQuery query)
    {
        clientesAtacadoQuery = query;
    }

    /// <summary>
    /// The task from ToListAsync is handed back without await. Errors from the database appear when
    /// the caller awaits it.
    /// </summary>
    public Task<List<ClientesAtacado>> Handle(GetAllClientesAtacadoQuery request, CancellationToken cancellationToken = default)
    {
        return clientesAtacadoQuery
            .ByClienteAtacado(request.ClienteAtacado)
            .AsQueryable()
            .ToListAsync(cancellationToken)
            ;
    }
}
