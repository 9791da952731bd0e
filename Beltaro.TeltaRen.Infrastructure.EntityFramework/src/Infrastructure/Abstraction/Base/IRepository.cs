/*
 * Repository contract over a DbSet of T: predicate reads of one row or of a list, one list left as
 * a composable IQueryable, and a raw SQL read of one entity.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction.Base
{
    public interface IRepository<T> where T : class
    {
        DbSet<T> DbSet { get; set; }
        Task<T?> GetAsync(Expression<Func<T, bool>> predicate);
        IQueryable<T> ListNoTracking(Expression<Func<T, bool>> predicate);
        Task<List<T>> ListAsync(Expression<Func<T, bool>> predicate);
        Task<T?> ExecuteSqlFirstEntityAsync(string sql);
    }
}
