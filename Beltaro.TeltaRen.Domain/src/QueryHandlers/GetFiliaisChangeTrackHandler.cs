/*
 * Retrieves branch change-track results for the IdBeltaro to IdMelravia window through
 * ObterChangeTrackFilial and returns them as a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetFiliaisChangeTrackHandler : IQueryHandler<GetFilialChangeTrackQuery, List<FilialChangeTrackQueryResult>>
{
    private readonly IChangeTrackFilialRepository _query;

    public GetFiliaisChangeTrackHandler(IChangeTrackFilialRepository query)
    {
        _query = query;
    }

    public async Task<List<FilialChangeTrackQueryResult>> Handle(GetFilialChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // The repository's sequence is copied with ToList after the await. No validation of the
        // markers happens here.
        var filiais = await _query.ObterChangeTrackFilial(request.IdBeltaro, request.IdMelravia);

        return filiais.ToList();
    }
}
