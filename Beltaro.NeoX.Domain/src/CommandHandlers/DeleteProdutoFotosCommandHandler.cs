/*
 * Deletes one multimedia photo row matched by Beltaro id, article code and photo number, saving
 * immediately. Handle returns true whether or not a matching row existed.
 */
using System.Threading;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class DeleteProdutoFotosCommandHandler : ICommandHandler<DeleteProdutoFotosExclusaoCommand, bool>
{
    private readonly NeoXContext _context;

    public DeleteProdutoFotosCommandHandler(NeoXContext context)
    {
        _context = context;
    }

    public async Task<bool> Handle(DeleteProdutoFotosExclusaoCommand request, CancellationToken cancellationToken = default)
    {
        // The command's CodProduto is matched against the entity's CodArtigo column.
        await ExcluirFoto(request.IdBeltaro, request.CodProduto, request.NumeroFoto, cancellationToken);
        return true;
    }

    private async Task ExcluirFoto(int idBeltaro, string codArtigo, int numeroFoto, CancellationToken cancellationToken)
    {
        // The row is read without tracking. Remove then attaches this detached instance in Deleted
        // state, so SaveChangesAsync issues the delete by its key.
        var entity = await _context.DocMultimidia.AsNoTracking()
                                   .FirstOrDefaultAsync(x => x.CodArtigo == codArtigo
                                                          && x.IdBeltaro == idBeltaro
                                                          && x.NumeroFoto == numeroFoto, cancellationToken);

        // When nothing matches, no delete or save happens and the call simply completes.
        if (entity is not null)
        {
            _context.DocMultimidia.Remove(entity);
            await _context.SaveChangesAsync(cancellationToken);
        }
    }
}
