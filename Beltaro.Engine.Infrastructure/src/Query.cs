/*
 * Wraps an Entity Framework Core set as a no-tracking query that subclasses refine through the
 * protected Queryable field. Each AsQueryable call returns the query built so far and starts a
 * fresh one.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Beltaro.Engine.Infrastructure
{
    public abstract class Query<TEntity> : IQuery<TEntity>
        where TEntity : class
    {
        private DbContextBase DbContext { get; }
        protected IQueryable<TEntity> Queryable;
        protected Query(DbContextBase context)
        {
            DbContext = context;
            Queryable = CreateQueryable();
        }

        IQueryable<TEntity> IQuery<TEntity>.CreateQueryable() => CreateQueryable();
        private IQueryable<TEntity> CreateQueryable() => DbContext.Set<TEntity>().AsNoTracking().AsQueryable();
        
        public virtual IQueryable<TEntity> AsQueryable()
        {            
            var queryable = Queryable;
            // Resetting here means filters added to Queryable before this call apply only to the
            // query just returned, not to later calls.
            Queryable = CreateQueryable();
            return queryable;
        }
    }
}
