/*
 * Maps an add command to a Representante with AutoMapper and checks it with FluentValidation,
 * which throws before anything is saved. It then adds and saves the entity through the context and
 * returns the same instance, so any keys the database generates are visible to the caller.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddRepresentanteCommandHandler : ICommandHandler<AddRepresentanteCommand, Representante>
    {
        private readonly TeltaRenContext _context;
        private readonly IValidator<Representante> _validator;
        private readonly IMapper _mapper;

        public AddRepresentanteCommandHandler(TeltaRenContext db, IValidator<Representante> validator, IMapper mapper)
        {
            _context = db;
            _validator = validator;
            _mapper = mapper;
        }
        public async Task<Representante> Handle(AddRepresentanteCommand request, CancellationToken cancellationToken = default)
        {
            var entidade = _mapper.Map<Representante>(request);

            // A failed rule throws here, leaving the context untouched.
            await _validator.ValidateAndThrowAsync(entidade, cancellationToken);

            _context.Add(entidade);
            await _context.SaveChangesAsync(cancellationToken);

            return entidade;
        }
    }
}
