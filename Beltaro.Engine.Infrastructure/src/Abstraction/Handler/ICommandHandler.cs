/*
 * Handles one command type asynchronously; the contravariant TCommand lets a base-type handler
 * serve derived commands.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Beltaro.Engine.Infrastructure.Abstraction.Handler
{
    public interface ICommandHandler<in TCommand, TResult>
    {
        Task<TResult> Handle(TCommand command, CancellationToken cancellationToken = default);
    }
}
