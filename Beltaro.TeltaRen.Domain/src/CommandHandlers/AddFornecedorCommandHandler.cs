/*
 * Creates a Fornecedor from an AddFornecedorCommand in three steps: map, validate, then insert and
 * save through the EF Core context.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddFornecedorCommandHandler(TeltaRenContext db,
    IValidator<Fornecedor> validator,
    IMapper mapper) : ICommandHandler<AddFornecedorCommand, Fornecedor>
{
    public async Task<Fornecedor?> Handle(AddFornecedorCommand request, CancellationToken cancellationToken = default)
    {
        var entidade = mapper.Map<Fornecedor>(request);
        // Rules run against the mapped entity, not the command, and a failure throws before the
        // context is touched.
        await validator.ValidateAndThrowAsync(entidade, cancellationToken);

        db.Add(entidade);
        await db.SaveChangesAsync(cancellationToken);

        // The tracked entity is returned, carrying any store-generated key set during the save.
        return entidade;
    }

}
