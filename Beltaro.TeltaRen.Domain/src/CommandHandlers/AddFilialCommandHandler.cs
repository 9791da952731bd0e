/*
 * Maps an AddFilialCommand onto a new Filial, validates the entity, inserts it through the EF Core
 * context and returns it after saving.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddFilialCommandHandler(
    TeltaRenContext context,
    IValidator<Filial> validator,
    IMapper mapper) : ICommandHandler<AddFilialCommand, Filial>
{
    public async Task<Filial> Handle(AddFilialCommand request, CancellationToken cancellationToken = default)
    {
        var entidade = mapper.Map<Filial>(request);
        
        // ValidateAndThrowAsync throws on failure, so an invalid Filial is never added to the
        // context or saved.
        await validator.ValidateAndThrowAsync(entidade, cancellationToken);
        
        context.Add(entidade);
        await context.SaveChangesAsync(cancellationToken);
        // The returned instance is the tracked one, so key values generated by the store during
        // SaveChangesAsync are visible on it.
        return entidade;
    }
}
