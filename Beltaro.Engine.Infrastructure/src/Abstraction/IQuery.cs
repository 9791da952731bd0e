using System.Linq;

namespace Beltaro.Engine.Infrastructure.Abstraction
{
    /// <summary>
    /// A read-only query source over one entity set. AsQueryable hands back the query as narrowed
    /// so far by the query's own filters; CreateQueryable starts a fresh one.
    /// </summary>
    public interface IQuery<TEntity>
        where TEntity : class
    {
        IQueryable<TEntity> CreateQueryable();

        IQueryable<TEntity> AsQueryable();
    }
}
