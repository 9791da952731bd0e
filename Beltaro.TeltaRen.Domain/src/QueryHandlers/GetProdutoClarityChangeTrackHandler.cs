/*
 * Forwards a change-track query for Clarity products to IProdutoRepository, passing only the
 * company scope ids, and hands back the repository's task as it is.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetProdutoClarityChangeTrackHandler : IQueryHandler<GetProdutoClarityChangeTrackQuery, ProdutoClarityChangeTrackResult>
{
    private readonly IProdutoRepository _produtoRepository;

    public GetProdutoClarityChangeTrackHandler(IProdutoRepository produtoRepository)
    {
        _produtoRepository = produtoRepository;
    }

    public Task<ProdutoClarityChangeTrackResult> Handle(GetProdutoClarityChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // The repository task is returned without awaiting, so Handle adds no async step. A null
        // request throws NullReferenceException when its ids are read.
        return _produtoRepository.GetProdutoClarityChangeTrack(request.IdBeltaro, request.IdMelravia);
    }
}
