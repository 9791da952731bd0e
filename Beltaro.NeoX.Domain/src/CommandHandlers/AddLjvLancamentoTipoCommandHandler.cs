/*
 * Inserts or updates a LjvLancamentoTipo matched by IdIntegracaoExterno, mapping the command onto
 * it with AutoMapper, then saves.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public class AddLjvLancamentoTipoCommandHandler(NeoXContext context, IMapper mapper) : ICommandHandler<AddLjvLancamentoTipoCommand, bool>
{
    private readonly NeoXContext _context = context;
    private readonly IMapper _mapper = mapper;
    
    public async Task<bool> Handle(AddLjvLancamentoTipoCommand request, CancellationToken cancellationToken = default)
    {
        // The query tracks the entity, so mapping the request onto it in the else branch is enough
        // for SaveChangesAsync to write the changed values.
        var ljvLancamentoTipo = await _context.LjvLancamentoTipos
            .FirstOrDefaultAsync(x => x.IdIntegracaoExterno == request.IdIntegracaoExterno, cancellationToken: cancellationToken);

        if (ljvLancamentoTipo is null)
        {
            // With no match, a new entity is built from the command and queued for insert.
            ljvLancamentoTipo = _mapper.Map<LjvLancamentoTipo>(request);
            await _context.LjvLancamentoTipos.AddAsync(ljvLancamentoTipo, cancellationToken);
        }
        else
        {
            _mapper.Map(request, ljvLancamentoTipo);
        }
        await _context.SaveChangesAsync(cancellationToken);
        
        return true;
    }
}
