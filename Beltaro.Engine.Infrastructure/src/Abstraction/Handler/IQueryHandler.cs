/*
 * Answers one query type asynchronously; the contravariant TQuery lets a base-type handler serve
 * derived queries.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.Engine.Infrastructure.Abstraction.Handler
{
    public interface IQueryHandler<in TQuery, TResult>
    {
        Task<TResult> Handle(TQuery query, CancellationToken cancellationToken = default);
    }
}
