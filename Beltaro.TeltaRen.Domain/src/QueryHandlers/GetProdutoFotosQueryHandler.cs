/*
 * Lists product photos for a company scope by reading them from IProdutoFotosRepository and
 * copying them into a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutoFotosQueryHandler : IQueryHandler<GetProdutoFotosQuery, List<ProdutoFotosResult>>
{
    private readonly IProdutoFotosRepository _query;

    public GetProdutoFotosQueryHandler(IProdutoFotosRepository query)
    {
        _query = query;
    }

    public async Task<List<ProdutoFotosResult>> Handle(
        GetProdutoFotosQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // Only the two scope ids are used. The spread builds a new List from the awaited sequence,
        // and an empty result gives an empty list.
        return [.. await _query.GetProdutoFotoAsync(request.IdBeltaro, request.IdMelravia)];
    }
}
