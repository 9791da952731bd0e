/*
 * Finds one cash-entry type by its TipoLancamentoCaixa code through ILojaCaixaTipoQuery and
 * projects it into a LojaCaixaTipoQueryResult without change tracking. When no row matches,
 * FirstOrDefaultAsync yields null.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetLojaCaixaTipoQueryHandler : IQueryHandler<GetLojaCaixaTipoQuery, LojaCaixaTipoQueryResult>
{
    private readonly ILojaCaixaTipoQuery _query;

    public GetLojaCaixaTipoQueryHandler(ILojaCaixaTipoQuery query)
    {
        _query = query;
    }

    public async Task<LojaCaixaTipoQueryResult> Handle(
        GetLojaCaixaTipoQuery requestQuery,
        CancellationToken cancellationToken = default
    )
    {
        // Four fields come from the matched row, but IdBeltaro is copied from the request, so the
        // result echoes the caller's company id rather than a stored one. If several rows share
        // the code, which one is returned is not fixed by any ordering here.
        return await _query
            .ByTipoLancamentoCaixa(requestQuery.TipoLancamentoCaixa)
            .AsQueryable()
            .AsNoTracking()
            .Select(s => new LojaCaixaTipoQueryResult
            {
                TipoLancamentoCaixa = s.TipoLancamentoCaixa,
                DescLancCaixa = s.DescLancCaixa,
                IndicadorMovCaixa = s.IndicadorMovCaixa,
                Inativo = s.Inativo,
                IdBeltaro = requestQuery.IdBeltaro
            }).FirstOrDefaultAsync(cancellationToken);
    }
}
