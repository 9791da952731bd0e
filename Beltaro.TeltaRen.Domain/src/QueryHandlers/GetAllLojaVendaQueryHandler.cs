/*
 * Lists RepositorioNfeXml records matching the request's ChaveNfe through
 * IRepositorioNfeXmlQuery.ByChaveNfe, despite the class name referring to store sales.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.QueryHandlers
{
    public class GetAllLojaVendaQueryHandler(IRepositorioNfeXmlQuery query) : IRequestHandler<GetAllRepositorioNfeXmlQuery, List<RepositorioNfeXml>>
    {
        private readonly IRepositorioNfeXmlQuery query = query;

        public Task<List<RepositorioNfeXml>> Handle(GetAllRepositorioNfeXmlQuery request, CancellationToken cancellationToken)
        {
            // The cancellation token is not forwarded to ToListAsync.
            return query.ByChaveNfe(request.ChaveNfe).AsQueryable().ToListAsync();
        }
    }
}
