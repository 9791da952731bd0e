using System.Linq;

namespace Beltaro.Engine.Infrastructure.Abstraction
{
    /// <summary>
    /// A read-only query source over one entity set.
    /// </summary>
    public interface IQuery<TEntity>
        where TEntity : class
    {
        IQueryable<TEntity> CreateQueryable();
    }
}
