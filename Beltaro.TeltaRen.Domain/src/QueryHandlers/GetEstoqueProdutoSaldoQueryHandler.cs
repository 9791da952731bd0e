/*
 * Returns the stock balance rows matching branch, product and colour, read through
 * IEstoqueProdutoSaldoQuery and listed with EF Core, exposed as IList.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.TeltaRen.Domain.QueryHandlers
{
    public class GetEstoqueProdutoSaldoQueryHandler : IQueryHandler<GetEstoqueProdutoSaldoQuery, IList<EstoqueProdutoSaldo>>
    {
        private readonly IEstoqueProdutoSaldoQuery _query;
        public GetEstoqueProdutoSaldoQueryHandler(IEstoqueProdutoSaldoQuery query)
        {
            _query = query;
        }

        public async Task<IList<EstoqueProdutoSaldo>> Handle(GetEstoqueProdutoSaldoQuery request, CancellationToken cancellationToken = default)
        {
            // Awaits the query inside an async method, so errors in building the filter surface
            // through the returned task rather than synchronously.
            return await _query.ByFilialAndProdutoAndCor(request.Filial, request.Produto, request.Cor).AsQueryable().ToListAsync(cancellationToken);
        }
    }
}
