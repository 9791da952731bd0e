/*
 * Returns the product change-track result for a company scope by forwarding IdBeltaro and
 * IdMelravia to IProdutoRepository.GetChangeTrackProdutos.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutosChangeTrackHandler : IQueryHandler<GetProdutoChangeTrackQuery, ProdutoChangeTrackQueryResult>
{
    private readonly IProdutoRepository _query;

    public GetProdutosChangeTrackHandler(IProdutoRepository query)
    {
        _query = query;
    }

    public async Task<ProdutoChangeTrackQueryResult> Handle(GetProdutoChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // Only the two scope ids reach the repository, and its result is returned as it is.
        return await _query.GetChangeTrackProdutos(request.IdBeltaro, request.IdMelravia);
    }
}
