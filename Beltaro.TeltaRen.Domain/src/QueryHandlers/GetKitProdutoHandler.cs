/*
 * Resolves a KitProdutoQuery by trimming the kit code and handing it, with the company scope ids,
 * to IKitProdutoRepository. It returns the repository's KitProdutoCommand unchanged.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
namespace Beltaro.TeltaRen.Domain.QueryHandlers;

/// <summary>
/// Loads one product kit by code within the company scope given by IdBeltaro and IdMelravia.
/// </summary>
public class GetKitProdutoHandler : IQueryHandler<KitProdutoQuery, KitProdutoCommand>
{
    private readonly IKitProdutoRepository _queryKitProduto;

    public GetKitProdutoHandler(IKitProdutoRepository queryKitProduto)
    {
        _queryKitProduto = queryKitProduto;
    }

    public async Task<KitProdutoCommand> Handle(
        KitProdutoQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // A null request fails here with ArgumentNullException before any of its fields is read.
        ArgumentNullException.ThrowIfNull(request, nameof(request));

        // The code is trimmed so a padded value such as " K01 " is looked up as "K01". A null
        // CodKitProduto would throw NullReferenceException at Trim.
        return await _queryKitProduto
            .ObterKitProdutoAsync(request.CodKitProduto.Trim(), request.IdBeltaro, request.IdMelravia);
    }
}
