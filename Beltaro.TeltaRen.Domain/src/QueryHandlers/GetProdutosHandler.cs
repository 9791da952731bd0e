/*
 * Loads one product by code within the company scope (IdBeltaro, IdMelravia) through
 * IProdutoRepository.ObterProdutoAsync.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutosHandler : IQueryHandler<GetProdutoByCodigoQuery, ProdutoQueryResult>
{
    private readonly IProdutoRepository _query;

    public GetProdutosHandler(IProdutoRepository query)
    {
        _query = query;
    }

    public async Task<ProdutoQueryResult> Handle(
        GetProdutoByCodigoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        var produtos = await _query.ObterProdutoAsync(request.CodProduto, request.IdBeltaro, request.IdMelravia);
        // If the repository returns null, the caller gets an ArgumentNullException named produtos
        // instead of a null result.
        ArgumentNullException.ThrowIfNull(produtos, nameof(produtos));

        return produtos;
    }
}
