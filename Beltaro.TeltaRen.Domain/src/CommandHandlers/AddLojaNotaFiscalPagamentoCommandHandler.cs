/*
 * Turns an add command into a new LojaNotaFiscalPagamento, checks it with the injected validator
 * and inserts it with the EF Core context. Validation has to come before Add: a failed check
 * throws and leaves the context unchanged, so only a valid entity is tracked, saved and returned.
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
    public class AddLojaNotaFiscalPagamentoCommandHandler: ICommandHandler<AddLojaNotaFiscalPagamentoCommand, LojaNotaFiscalPagamento>
    {

        private TeltaRenContext _db;
        private IValidator<LojaNotaFiscalPagamento> _validator;
        private IMapper _mapper;
        public AddLojaNotaFiscalPagamentoCommandHandler(TeltaRenContext db, IValidator<LojaNotaFiscalPagamento> validator, IMapper mapper)
        {
            this._db = db;
            this._validator = validator;
            this._mapper = mapper;
        }
        public async System.Threading.Tasks.Task<LojaNotaFiscalPagamento> Handle(AddLojaNotaFiscalPagamentoCommand request, CancellationToken cancellationToken = default)
        {
            var entidade = _mapper.Map<LojaNotaFiscalPagamento>(request);
            // On failure this throws FluentValidation's ValidationException, so the caller gets no
            // entity and nothing is written.
            await _validator.ValidateAndThrowAsync(entidade, cancellationToken);
            _db.Add(entidade);
            // On success the returned instance carries any keys the database generated during the
            // insert.
            await _db.SaveChangesAsync(cancellationToken);
            return entidade;
        }
    }
}
