/*
 * Loads the merchandising (mercadológico) view of one product by code within the company scope
 * through IProdutoRepository.ObterProdutoMercadologicoAsync.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutosMercadologicoHandler : IQueryHandler<GetProdutoMercadologicoByCodigoQuery, ProdutoMercadologicoQueryResult>
{
    private readonly IProdutoRepository _query;

    public GetProdutosMercadologicoHandler(IProdutoRepository query)
    {
        _query = query;
    }

    public async Task<ProdutoMercadologicoQueryResult> Handle(
        GetProdutoMercadologicoByCodigoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // Unlike the code lookup in GetProdutosHandler, there is no null check here, so whatever
        // the repository returns, null included, reaches the caller.
        return await _query.ObterProdutoMercadologicoAsync(request.CodProduto, request.IdBeltaro, request.IdMelravia);
    }
}
