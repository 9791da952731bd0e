/*
 * Builds a ClientesAtacado from an AddClientesAtacadoCommand through AutoMapper, validates it
 * asynchronously, adds it to the TeltaRen context and saves it. If validation fails, the handler
 * throws before the entity reaches the context.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddClientesAtacadoCommandHandler : ICommandHandler<AddClientesAtacadoCommand, ClientesAtacado>
{
    private TeltaRenContext _db;
    private IValidator<ClientesAtacado> _validator;
    private IMapper _mapper;

    public AddClientesAtacadoCommandHandler(TeltaRenContext db, IValidator<ClientesAtacado> validator, IMapper mapper)
    {
        _db = db;
        _validator = validator;
        _mapper = mapper;
    }

    public async Task<ClientesAtacado> Handle(AddClientesAtacadoCommand request,
        CancellationToken cancellationToken = default)
    {
        var entidade = _mapper.Map<ClientesAtacado>(request);
        // ValidateAndThrowAsync throws a ValidationException on the first failed validation, so an
        // invalid entity is never added or saved.
        await _validator.ValidateAndThrowAsync(entidade, cancellationToken);
        _db.Add(entidade);
        await _db.SaveChangesAsync(cancellationToken);
        return entidade;
    }
}
