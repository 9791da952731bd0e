/*
 * Contract for asynchronously handling a command and producing its result.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Beltaro.NeoX.Domain.Abstraction.Interfaces
{
    public interface ICommandHandler<in TCommand, TResult>
    {
        /// <summary>
        /// An omitted token is default, which never signals cancellation.
        /// </summary>
        Task<TResult> Handle(TCommand command, CancellationToken cancellationToken = default);
    }

    
}
