/*
 * Lists branches (Filial) by passing the request's Filial value to IFilialQuery.ByDescricao and
 * materializing the result with ToListAsync.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers
{
    public class GetAllFilialQueryHandler(IFilialQuery query) : IRequestHandler<GetAllFilialQuery, List<Filial>>
    {
        private readonly IFilialQuery query = query;

        public Task<List<Filial>> Handle(GetAllFilialQuery request, CancellationToken cancellationToken)
        {
            // The filter is a description filter; the request's cancellation token is not passed
            // to ToListAsync.
            return query.ByDescricao(request.Filial).AsQueryable().ToListAsync();
        }
    }
}
