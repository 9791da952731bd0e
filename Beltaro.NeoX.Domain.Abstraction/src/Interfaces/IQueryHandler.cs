/*
 * Query counterpart of the command handler contract, contravariant in the query type.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Beltaro.NeoX.Domain.Abstraction.Interfaces;

public interface IQueryHandler<in TQuery, TResult>
{
    Task<TResult> Handle(TQuery query, CancellationToken cancellationToken = default);
}
