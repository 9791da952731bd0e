/*
 * Runs one cheap read against the ITbcBandeiraRedeQuery source as a database health check and
 * reports true once that read completes.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class GetHealthDbQueryHandler : IQueryHandler<GetHealthDbQuery, bool>
    {
        private ITbcBandeiraRedeQuery _query;
        public GetHealthDbQueryHandler(ITbcBandeiraRedeQuery query)
        {
            _query = query;
        }

        public async Task<bool> Handle(GetHealthDbQuery request, CancellationToken cancellationToken = default)
        {
            // The fetched id is thrown away, and only completing the query matters. An empty table
            // still gives true because FirstOrDefaultAsync returns the default value. A failing
            // connection throws out of Handle instead of returning false.
            await _query.AsQueryable().AsNoTracking().Select(x => x.IdBandeiraRede).FirstOrDefaultAsync(cancellationToken);
            return true;
        }
    }
}
