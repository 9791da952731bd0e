/*
 * Marks the status records of a fiscal note as verified and stores the returned status on them.
 * The request must name at least one note or fiscal document id, and the query supplies the
 * matching records. An empty result raises an AppException instead of returning false.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class UpdateStatusNfDomeCommandHandler : ICommandHandler<UpdateChaveNfStatusDomeCommand, bool>
{
    IChaveNfStatusDomeQuery _chaveNfStatusDomeQuery;
    private readonly NeoXContext _db;

    public UpdateStatusNfDomeCommandHandler(IChaveNfStatusDomeQuery command, NeoXContext db)
    {
        _chaveNfStatusDomeQuery = command;
        _db = db;
    }

    public async Task<bool> Handle(UpdateChaveNfStatusDomeCommand request, CancellationToken cancellationToken = default)
    {
        // One non-zero id is enough to pass, and all three at zero throw before the query runs.
        if (request.IdNotaFiscalSaida == 0 && request.IdNotaFiscalEntrada == 0 && request.IdAtendimentoDocFiscal == 0)
        {
            throw new AppException($"Registro sem número de Nota Fiscal Entrada / Saída / Doc Fiscal - Chave Status da Nota: '{request.ChaveStatus}'");
        }

        var entity = await _chaveNfStatusDomeQuery.GetChaveStatusByChaveNotaIdBeltaro(request.ChaveStatus, request.IdNotaFiscalEntrada, request.IdNotaFiscalSaida, request.IdAtendimentoDocFiscal, request.IdBeltaro);

        if (entity.Count > 0)
        {
            foreach(var item in entity)
            {
                item.StatusRetorno = request.StatusRetorno;
                item.StatusVerificacao = true;
                // Add starts tracking the item, and forcing the state to Modified right after
                // turns the pending insert into an update of every column.
                _db.Add(item);
                _db.Entry(item).State = EntityState.Modified;
            }

            await _db.SaveChangesAsync(cancellationToken);
            return true;
        }
        throw new AppException($"Registro não encontrado na base de dados UX!'");
    }
}
