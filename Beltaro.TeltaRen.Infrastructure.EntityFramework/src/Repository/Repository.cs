/*
 * Provides generic data access over one entity set of a DbContextBase, which the constructor
 * resolves once. GetAsync and ListAsync run predicate queries with tracking. ListNoTracking
 * returns an untracked IQueryable that has not run yet, so the caller can compose it further.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Base;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Repository
{
    public class Repository<T> : IRepository<T> where T : class
    {
        public readonly DbContextBase CurrentContext;
        public DbSet<T> DbSet { get; set; }

        public Repository(DbContextBase currentContext)
        {
            this.CurrentContext = currentContext;
            DbSet = CurrentContext.Set<T>();
        }

        public virtual async Task<T?> GetAsync(Expression<Func<T, bool>> predicate) => await DbSet.FirstOrDefaultAsync(predicate);
        public virtual IQueryable<T> ListNoTracking(Expression<Func<T, bool>> predicate) => DbSet.Where(predicate).AsNoTracking();
        public virtual async Task<List<T>> ListAsync(Expression<Func<T, bool>> predicate) => await DbSet.Where(predicate).ToListAsync();

        public virtual async Task<T?> ExecuteSqlFirstEntityAsync(string sql)
        {
            // AsEnumerable makes the raw SQL result enumerate synchronously, and FirstOrDefault
            // reads only the first entity, or null if the result is empty.
            var list = DbSet.FromSqlRaw(sql).AsEnumerable();
            var entity = list.FirstOrDefault();
            // Every call waits one second after the query before it returns the entity.
            await Task.Delay(1000);
            return entity;
        }
    }
}
