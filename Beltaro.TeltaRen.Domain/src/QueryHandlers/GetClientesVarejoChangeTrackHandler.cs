/*
 * Passes the request's IdBeltaro and IdMelravia to IClientesVarejoRepository, a Dapper-layer
 * repository unlike the EF Core query handlers here, and converts its change-track result sequence
 * into a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Dapper.IRepository;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

/// <summary>
/// Returns retail customer changes between the IdBeltaro and IdMelravia markers.
/// </summary>
public class GetClientesVarejoChangeTrackHandler : IQueryHandler<GetClientesVarejoChangeTrackQuery, List<ClientesVarejoChangeTrackQueryResult>>
{
    private readonly IClientesVarejoRepository _query;

    public GetClientesVarejoChangeTrackHandler(IClientesVarejoRepository query)
    {
        _query = query;
    }

    public async Task<List<ClientesVarejoChangeTrackQueryResult>> Handle(GetClientesVarejoChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // The token is not forwarded, so cancellation has no effect once this call starts. An
        // empty change window simply produces an empty list.
        var clientesVarejos = await _query.GetChangeTrackClientesVarejo(request.IdBeltaro, request.IdMelravia);

        return clientesVarejos.ToList();
    }
}
