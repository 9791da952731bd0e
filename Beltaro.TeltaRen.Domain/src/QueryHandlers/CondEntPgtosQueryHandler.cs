/*
 * Reads CondEntPgtos rows through the injected query source and returns them as result objects for
 * a CondEntPgtosQuery. Handle asks GetCondEntPgtos for a filtered, paginated IQueryable, adds the
 * projection into CondEntPgtosQueryResult to that same query, and only then runs it with
 * ToListAsync. Filtering, paging and projection therefore travel to the database as a single
 * query, and only the projected columns are read.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.QueryResults;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Domain.Helpers;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class CondEntPgtosQueryHandler : IQueryHandler<CondEntPgtosQuery, List<CondEntPgtosQueryResult>>
{
    private ICondEntPgtosDbQuery condEntPgtosDbQuery;

    public CondEntPgtosQueryHandler(ICondEntPgtosDbQuery condEndPgtosQuery)
    {
        condEntPgtosDbQuery = condEndPgtosQuery;
    }

    public async Task<List<CondEntPgtosQueryResult>> Handle(CondEntPgtosQuery request, CancellationToken cancellationToken = default)
    {
        // The object initializer stays inside the IQueryable, so Entity Framework translates it
        // into the column list of the SQL instead of loading whole entities.
        return await GetCondEntPgtos(request)
            .Select(i => new CondEntPgtosQueryResult
            {
                CondicaoPgto = i.CondicaoPgto,
                TipoCondicao = i.TipoCondicao,
                DescCondPgto = i.DescCondPgto,
                NumeroParcelas = i.NumeroParcelas,
                ExclusivoBeltaro = i.ExclusivoBeltaro,
                Inativo = i.CondicaoEspecial,
                DataParaTransferencia = i.DataParaTransferencia,
                Parcela1 = i.Parcela1,
                Parcela2 = i.Parcela2,
                Parcela3 = i.Parcela3,
                Parcela4 = i.Parcela4,
                Parcela5 = i.Parcela5,
                Parcela6 = i.Parcela6,
                Parcela7 = i.Parcela7,
                Parcela8 = i.Parcela8,
                Parcela9 = i.Parcela9,
                Parcela10 = i.Parcela10,
                Parcela11 = i.Parcela11,
                Parcela12 = i.Parcela12,
                Porcentagem1 = i.Porcentagem1,
                Porcentagem2 = i.Porcentagem2,
                Porcentagem3 = i.Porcentagem3,
                Porcentagem4 = i.Porcentagem4,
                Porcentagem5 = i.Porcentagem5,
                Porcentagem6 = i.Porcentagem6,
                Porcentagem7 = i.Porcentagem7,
                Porcentagem8 = i.Porcentagem8,
                Porcentagem9 = i.Porcentagem9,
                Porcentagem10 = i.Porcentagem10,
                Porcentagem11 = i.Porcentagem11,
                Porcentagem12 = i.Porcentagem12,
            })
            .ToListAsync(cancellationToken);
    }

    /// <summary>
    /// Each filter is added only when its request value is set. A request with all three unset
    /// returns every row, limited only by ToPaginated.
    /// </summary>
    private IQueryable<CondEntPgtos> GetCondEntPgtos(CondEntPgtosQuery request)
    {
        // AsNoTracking keeps the context from tracking the rows read here, since they are only
        // projected and never modified.
        var query = condEntPgtosDbQuery.AsQueryable().AsNoTracking();

        if (request.DataParaTransferencia.HasValue)
        {
            // The comparison is strictly greater, so a row whose DataParaTransferencia equals the
            // request date is left out.
            query = query.Where(i => i.DataParaTransferencia > request.DataParaTransferencia);
        }

        if (request.CondicaoPgto != null)
        {
            query = query.Where(i => i.CondicaoPgto == request.CondicaoPgto);
        }

        if (request.NumeroParcelas.HasValue)
        {
            query = query.Where(i => i.NumeroParcelas == request.NumeroParcelas);
        }

        // ToPaginated receives the query after every filter has been added, so whatever it does
        // works on the filtered rows.
        return query.ToPaginated(request);
    }

}
