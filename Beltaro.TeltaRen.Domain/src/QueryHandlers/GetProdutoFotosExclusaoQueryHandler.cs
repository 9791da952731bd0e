/*
 * Lists product photo exclusion records for a company scope by reading them from
 * IProdutoFotosRepository and copying them into a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutoFotosExclusaoQueryHandler : IQueryHandler<GetProdutoFotosExclusaoQuery, List<ProdutoFotosExclusaoResult>>
{
    private readonly IProdutoFotosRepository _query;

    public GetProdutoFotosExclusaoQueryHandler(IProdutoFotosRepository query)
    {
        _query = query;
    }

    public async Task<List<ProdutoFotosExclusaoResult>> Handle(
        GetProdutoFotosExclusaoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // Only IdBeltaro and IdMelravia are taken from the request. The awaited sequence is spread
        // into a new List, so an empty result becomes an empty list.
        return [.. await _query.GetProdutoFotoExclusaoAsync(request.IdBeltaro, request.IdMelravia)];
    }
}
