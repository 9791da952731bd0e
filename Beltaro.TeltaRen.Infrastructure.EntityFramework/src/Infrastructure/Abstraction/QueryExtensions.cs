using Beltaro.Engine.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public static class QueryExtensions
    {
        /// <summary>
        /// First row of the query as narrowed by its filters, or null when none matches.
        /// </summary>
        public static Task<TEntity?> FirstOrDefaultAsync<TEntity>(this IQuery<TEntity> query, CancellationToken cancellationToken = default)
            where TEntity : class
            => query.AsQueryable().FirstOrDefaultAsync(cancellationToken);
    }
}
