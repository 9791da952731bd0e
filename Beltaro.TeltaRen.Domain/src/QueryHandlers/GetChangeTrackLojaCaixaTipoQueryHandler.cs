/*
 * Fetches LojaCaixaTipo change-track results between the IdBeltaro and IdMelravia markers through
 * ObterChangeTrack and returns them as a materialized list.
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

public class GetChangeTrackLojaCaixaTipoQueryHandler : IQueryHandler<GetLojaCaixaTipoChangeTrackQuery, List<LojaCaixaTipoChangeTrackQueryResult>>
{
    private readonly IChangeTrackLojaCaixaTipoRepository _query;

    public GetChangeTrackLojaCaixaTipoQueryHandler(IChangeTrackLojaCaixaTipoRepository query)
    {
        _query = query;
    }

    public async Task<List<LojaCaixaTipoChangeTrackQueryResult>> Handle(GetLojaCaixaTipoChangeTrackQuery requestQuery, CancellationToken cancellationToken = default)
    {
        // Only the two markers are passed; the token is not handed to the repository.
        var lojaCaixaTipos = await _query.ObterChangeTrack(requestQuery.IdBeltaro, requestQuery.IdMelravia);

        return lojaCaixaTipos.ToList();
    }
}
