/*
 * Resolves a GetProdutoClarityQuery by passing the whole request to
 * IProdutoRepository.GetProdutoClarityResult and returning its result unchanged.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutoClarityHandler : IQueryHandler<GetProdutoClarityQuery, ProdutoClarityResult>
{
    private readonly IProdutoRepository _query;

    public GetProdutoClarityHandler(IProdutoRepository query)
    {
        _query = query;
    }

    public async Task<ProdutoClarityResult> Handle(
        GetProdutoClarityQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // The handler applies no null check or filtering of its own; the request goes to the
        // repository as received.
        return await _query.GetProdutoClarityResult(request);
    }
}
