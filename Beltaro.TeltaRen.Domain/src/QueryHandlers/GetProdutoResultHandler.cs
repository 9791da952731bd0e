/*
 * Returns change-tracked products for a GetProdutoQuery by passing the whole request to
 * IProdutoRepository.ChangeTrackProdutoResult.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutoResultHandler : IQueryHandler<GetProdutoQuery, List<ProdutoResult>>
{
    private readonly IProdutoRepository _query;

    public GetProdutoResultHandler(IProdutoRepository query)
    {
        _query = query;
    }

    public async Task<List<ProdutoResult>> Handle(
        GetProdutoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        var getProdutos = await _query.ChangeTrackProdutoResult(request);
        // A null repository result becomes an ArgumentNullException named getProdutos, so callers
        // never receive null; an empty list passes through unchanged.
        ArgumentNullException.ThrowIfNull(getProdutos, nameof(getProdutos));

        return getProdutos;
    }
}
