/*
 * Returns the RFID tag change-track entries for a company scope by reading them from
 * ITagRfidRepository and copying them into a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetTagRfidChangeTrackHandler : IQueryHandler<GetTagRfidChangeTrackQuery, List<TagRfidChangeTrackQueryResult>>
{
    private readonly ITagRfidRepository _repository;

    public GetTagRfidChangeTrackHandler(ITagRfidRepository repository)
    {
        _repository = repository;
    }

    public async Task<List<TagRfidChangeTrackQueryResult>> Handle(GetTagRfidChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // Only the scope ids are forwarded. The awaited sequence is spread into a new List, so an
        // empty result gives an empty list.
        return [.. await _repository.GetChangeTrackTagRfid(request.IdBeltaro, request.IdMelravia)];
    }
}
