/*
 * Forwards the whole command to the staging repository's insert and reports true once that call
 * completes. Any exception from the repository reaches the caller unchanged, so false is never
 * returned.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Repositories;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class AddPrecoRemarcacaoCommandHandler: ICommandHandler<AddPrecoRemarcacaoCommand,bool>
{
    private readonly IPrdRemarcacaoStgRepository _prdRemarcacaoStgRepository;

    public AddPrecoRemarcacaoCommandHandler(IPrdRemarcacaoStgRepository  prdRemarcacaoStgRepository)
    {
        _prdRemarcacaoStgRepository = prdRemarcacaoStgRepository;
    }

    public async Task<bool> Handle(AddPrecoRemarcacaoCommand request, CancellationToken cancellationToken = default)
    {
        await _prdRemarcacaoStgRepository.InsertPrdRemarcacaoStg(request, cancellationToken);
        return true;
    }
}
