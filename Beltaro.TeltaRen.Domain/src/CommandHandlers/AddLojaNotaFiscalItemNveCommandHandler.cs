/*
 * Maps an add command onto a new LojaNotaFiscalItemNve entity, validates it and inserts it through
 * the EF Core context, then returns the stored entity. Handle runs map, validate, add and save in
 * that order, so an invalid entity throws before anything is tracked or written.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Abstraction.Extensions;
using Beltaro.Engine.Infrastructure.Abstraction.Enumerators;
using Beltaro.Engine.Infrastructure.Abstraction.Exceptions;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;
namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddLojaNotaFiscalItemNveCommandHandler: ICommandHandler<AddLojaNotaFiscalItemNveCommand, LojaNotaFiscalItemNve>
    {

        private TeltaRenContext _db;
        private IValidator<LojaNotaFiscalItemNve> _validator;
        private IMapper _mapper;
        public AddLojaNotaFiscalItemNveCommandHandler(TeltaRenContext db, IValidator<LojaNotaFiscalItemNve> validator, IMapper mapper)
        {
            this._db = db;
            this._validator = validator;
            this._mapper = mapper;
        }
        public async System.Threading.Tasks.Task<LojaNotaFiscalItemNve> Handle(AddLojaNotaFiscalItemNveCommand request, CancellationToken cancellationToken = default)
        {
            // The mapper configuration decides which command fields reach the entity; members it
            // leaves unmapped keep their default values.
            var entidade = _mapper.Map<LojaNotaFiscalItemNve>(request);
            await _validator.ValidateAndThrowAsync(entidade, cancellationToken);
            _db.Add(entidade);
            // After the insert, any keys the database generated are set on the entity before it is
            // returned.
            await _db.SaveChangesAsync(cancellationToken);
            return entidade;
        }
    }
}
