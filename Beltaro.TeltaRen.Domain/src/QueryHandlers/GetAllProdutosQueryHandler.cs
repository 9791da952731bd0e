/*
 * Searches products by combining a product-code filter and a description-contains filter from
 * IProdutoQuery, then lists the results with EF Core.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllProdutosQueryHandler : IQueryHandler<GetAllProdutosQuery, List<Produto>>
{
    private readonly IProdutoQuery _query;
   
    public GetAllProdutosQueryHandler(IProdutoQuery query)
    {
        _query = query;
    }

    public Task<List<Produto>> Handle(GetAllProdutosQuery request, CancellationToken cancellationToken = default)
    {
        // The two filters are chained, so a product must satisfy both. How each one handles a null
        // or empty request value is decided inside ByProdutoFull and ByDescricaoContains.
        return _query
            .ByProdutoFull(request.CodProduto)
            .ByDescricaoContains(request.Descricao).AsQueryable()
            .ToListAsync(cancellationToken);
    }
}
