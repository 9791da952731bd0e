/*
 * Reports that the database answers by running the smallest useful query against the company table
 * and returning true once it completes.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetHealthDbQueryHandler : IQueryHandler<GetHealthDbQuery, bool>
{
    private readonly IEmpresaQuery _query;

    public GetHealthDbQueryHandler(IEmpresaQuery query)
    {
        _query = query;
    }

    public async Task<bool> Handle(
        GetHealthDbQuery request,
        CancellationToken cancellationToken = default
    )
    {
        // Reads at most one CodEmpresa and discards it, because only the round trip matters. An
        // empty table still completes, while a connection failure surfaces as an exception rather
        // than a false result.
        await _query
            .AsQueryable()
            .AsNoTracking()
            .Select(e => e.CodEmpresa)
            .FirstOrDefaultAsync(cancellationToken);

        // Reached only when the query did not throw, so this handler never returns false.
        return true;
    }
}
