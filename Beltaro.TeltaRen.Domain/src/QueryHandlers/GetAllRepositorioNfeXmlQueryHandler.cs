/*
 * Returns the stored NF-e XML records whose key equals the request's ChaveNfe, queried through
 * IRepositorioNfeXmlQuery and listed asynchronously by EF Core.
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

public class GetAllRepositorioNfeXMlQueryHandler : IQueryHandler<GetAllRepositorioNfeXmlQuery, List<RepositorioNfeXml>>
{
    private readonly IRepositorioNfeXmlQuery _query;

    public GetAllRepositorioNfeXMlQueryHandler(IRepositorioNfeXmlQuery query)
    {
        _query = query;
    }

    /// <summary>
    /// The result is a list rather than a single record, so a key with no match yields an empty
    /// list and a repeated key yields every matching row.
    /// </summary>
    public Task<List<RepositorioNfeXml>> Handle(GetAllRepositorioNfeXmlQuery request, CancellationToken cancellationToken = default)
    {
        return _query
        .ByChaveNfe(request.ChaveNfe)
        .AsQueryable()
        .ToListAsync(cancellationToken);
    }
}
