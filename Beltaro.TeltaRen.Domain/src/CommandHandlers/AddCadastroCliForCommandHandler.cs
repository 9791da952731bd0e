/*
 * Builds a CadastroCliFor from an AddCadastroCliForCommand through AutoMapper, validates it,
 * stores it through the TeltaRen EF Core context and returns it. Validation runs before the entity
 * is added, so a rejected command leaves the context untouched and nothing is saved.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers;

public class AddCadastroCliForCommandHandler : ICommandHandler<AddCadastroCliForCommand, CadastroCliFor>
{
    private readonly TeltaRenContext context;
    private readonly IValidator<CadastroCliFor> validator;
    private readonly IMapper mapper;

    public AddCadastroCliForCommandHandler(TeltaRenContext context, IValidator<CadastroCliFor> validator,
        IMapper mapper)
    {
        this.context = context;
        this.validator = validator;
        this.mapper = mapper;
    }

    public async Task<CadastroCliFor> Handle(AddCadastroCliForCommand request, CancellationToken cancellationToken = default)
    {
        var entidade = mapper.Map<CadastroCliFor>(request);

        // ValidateAndThrow throws a FluentValidation ValidationException when any rule fails,
        // which ends the method before Add and SaveChangesAsync.
        validator.ValidateAndThrow(entidade);
        context.Add(entidade);
        await context.SaveChangesAsync(cancellationToken);
        // The entity is returned after the save, so it carries any values the store filled in
        // while saving.
        return entidade;
    }
}
