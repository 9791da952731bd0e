/*
 * Loads one RFID tag by its EPC code within the company scope through
 * ITagRfidRepository.ObterTagRfidAsync.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetTagRfidHandler : IQueryHandler<GetTagRfidByCodigoQuery, TagRfidQueryResult>
{
    private readonly ITagRfidRepository _queryTagRfid;

    public GetTagRfidHandler(
      ITagRfidRepository queryTagRfid
    )
    {
        _queryTagRfid = queryTagRfid;
    }

    /// <summary>
    /// Handle is not async, so a null request throws ArgumentNullException synchronously, before
    /// any repository work; the lookup itself runs in Query.
    /// </summary>
    public Task<TagRfidQueryResult> Handle(
        GetTagRfidByCodigoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        ArgumentNullException.ThrowIfNull(request, nameof(request));

        return Query(request);
    }

    /// <summary>
    /// Passes CodEpc exactly as received, untrimmed, along with both scope ids, and returns the
    /// repository result unchanged.
    /// </summary>
    private async Task<TagRfidQueryResult> Query(GetTagRfidByCodigoQuery request)
    {
        return await _queryTagRfid.ObterTagRfidAsync(request.CodEpc, request.IdBeltaro, request.IdMelravia);
    }
}
