/*
 * Reads product kit change-track entries from IChangeTrackKitProdutoRepository for the window
 * between IdBeltaro and IdMelravia and copies them into a list for the caller.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

/// <summary>
/// Returns product kit changes between the IdBeltaro and IdMelravia markers as a list.
/// </summary>
public class GetChangeTrackKitProdutoHandler : IQueryHandler<GetKitProdutoChangeTrackQuery, List<KitProdutoChangeTrack>>
{
    private readonly IChangeTrackKitProdutoRepository _query;

    public GetChangeTrackKitProdutoHandler(IChangeTrackKitProdutoRepository query)
    {
        _query = query;
    }

    public async Task<List<KitProdutoChangeTrack>> Handle(GetKitProdutoChangeTrackQuery request, CancellationToken cancellationToken = default)
    {
        // A null request fails fast with ArgumentNullException before the repository is touched,
        // rather than with a NullReferenceException on the property reads.
        ArgumentNullException.ThrowIfNull(request);

        var kitProdutoChangeTrack = await _query.GetChangeTrackKitProduto(request.IdBeltaro, request.IdMelravia);
        // ToList materializes whatever sequence the repository returned, so the caller gets a List
        // with Count and indexing.
        return kitProdutoChangeTrack.ToList();
    }
}
