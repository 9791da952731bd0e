/*
 * Returns the price change-track entries for the company scope given by IdBeltaro and IdMelravia.
 * It does this by asking IPrecosRepository and copying the returned sequence into a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetPrecosChangeTrackHandler : IQueryHandler<GetPrecosChangeTrackQuery, List<PrecosChangeTrackQueryResult>>
{
    private readonly IPrecosRepository _precosRepository;

    public GetPrecosChangeTrackHandler(IPrecosRepository precosRepository)
    {
        _precosRepository = precosRepository;
    }

    /// <summary>
    /// Handle is not async, so a null request throws synchronously from Handle itself instead of
    /// inside the returned task; the rest of the work runs in Query.
    /// </summary>
    public Task<List<PrecosChangeTrackQueryResult>> Handle(
        GetPrecosChangeTrackQuery request,
        CancellationToken cancellationToken = default
    )
    {
        ArgumentNullException.ThrowIfNull(request, nameof(request));

        return Query(request);
    }

    private async Task<List<PrecosChangeTrackQueryResult>> Query(GetPrecosChangeTrackQuery request)
    {
        var precosChangeTrack = await _precosRepository.GetChangeTrack(request.IdBeltaro, request.IdMelravia);

        // The spread copies the entries into a new List; an empty result gives an empty list.
        return [.. precosChangeTrack];
    }
}
