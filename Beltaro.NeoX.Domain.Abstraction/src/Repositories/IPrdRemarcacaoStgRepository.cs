/*
 * Asynchronously inserts an AddPrecoRemarcacaoCommand into a staging store, cancellable through
 * the token.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;

namespace Beltaro.NeoX.Domain.Abstraction.Repositories
{
    public interface IPrdRemarcacaoStgRepository
    {
        Task InsertPrdRemarcacaoStg(AddPrecoRemarcacaoCommand addPrecoRemarcacaoCommand,
            CancellationToken cancellationToken);
    }
}
