/*
 * Fetches price-remarking data, choosing between the general repository call and a per-filial call
 * depending on whether the request names a filial.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetPrecosRemarcacaoQueryHandler : IQueryHandler<GetPrecosRemarcacaoQuery, PrecosRemarcacaoQueryResult>
{
    private readonly IPrecosRepository _precosRepository;

    public GetPrecosRemarcacaoQueryHandler(IPrecosRepository precosRepository)
    {
        _precosRepository = precosRepository;
    }

    /// <summary>
    /// Not async: a null request throws ArgumentNullException directly from Handle, before any
    /// repository call, and the returned task comes from Query.
    /// </summary>
    public Task<PrecosRemarcacaoQueryResult> Handle(
        GetPrecosRemarcacaoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        ArgumentNullException.ThrowIfNull(request, nameof(request));

        return Query(request);
    }

    private async Task<PrecosRemarcacaoQueryResult> Query(GetPrecosRemarcacaoQuery request)
    {
        // A null, empty or whitespace-only Filial such as "  " takes the general
        // GetPrecosRemarcacao path, while a value such as "001" goes to
        // GetPrecosRemarcacaoPorFilial. Both calls receive the whole request.
        if (string.IsNullOrWhiteSpace(request.Filial))
        {
            return await _precosRepository.GetPrecosRemarcacao(request);
        }

        return await _precosRepository.GetPrecosRemarcacaoPorFilial(request);
    }
}
