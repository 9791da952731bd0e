/*
 * Looks up CadastroCliFor records through the injected query's ByNomeClifor selection for the
 * request's NomeCliFor and returns every match as a list.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers;

public class GetAllCadastroCliForQueryHandler : IQueryHandler<GetAllCadastroCliForQuery, List<CadastroCliFor>>
{
    ICadastroCliForQuery cadastroCliForQuery;
    public GetAllCadastroCliForQueryHandler(ICadastroCliForQuery query)
    {
        cadastroCliForQuery = query;
    }

    /// <summary>
    /// The ToListAsync task is returned without await. Any exception from the query therefore
    /// surfaces where the caller awaits it.
    /// </summary>
    public Task<List<CadastroCliFor>> Handle(GetAllCadastroCliForQuery request, CancellationToken cancellationToken = default)
    {
        return cadastroCliForQuery
            .ByNomeClifor(request.NomeCliFor)
            .AsQueryable()
            .ToListAsync(cancellationToken)
            ;
    }
}
