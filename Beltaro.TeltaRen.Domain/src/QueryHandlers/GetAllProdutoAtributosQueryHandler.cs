/*
 * Loads an attribute batch for the change window between IdBeltaro and IdMelravia from the
 * change-track repository. It rejects the whole batch if any attribute definition has an empty
 * description.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllProdutoAtributosQueryHandler : IQueryHandler<GetAllProdutoAtributosQuery, LoteAtributoDefinicaoQueryResult>
{
    private readonly IChangeTrackProdutoAtributosRepository _query;

    public GetAllProdutoAtributosQueryHandler(IChangeTrackProdutoAtributosRepository query)
    {
        _query = query;
    }

    public async Task<LoteAtributoDefinicaoQueryResult> Handle(GetAllProdutoAtributosQuery request, CancellationToken cancellationToken = default)
    {
        // The cancellation token is not passed along, so this repository call runs to completion
        // even if the request is cancelled.
        var loteAtributos = await _query.GetChangeTrackProdutoAtributos(request.IdBeltaro, request.IdMelravia);

        // A null ProdutosDefinicaoAtributos passes through unchanged. A single entry whose
        // DescAtributo is null, empty or whitespace (for example "  ") throws AppException and
        // returns nothing.
        if (loteAtributos.ProdutosDefinicaoAtributos != null &&
            loteAtributos.ProdutosDefinicaoAtributos.Where(x => string.IsNullOrWhiteSpace(x.DescAtributo)).ToList().Count > 0)
        {
            throw new AppException("Existem atributos sem descrição");
        }

        return loteAtributos;
    }
}
