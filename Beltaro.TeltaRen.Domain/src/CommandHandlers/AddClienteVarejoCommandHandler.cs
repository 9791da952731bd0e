/*
 * Maps an add-retail-client command onto a ClientesVarejo entity, validates it, passes it to the
 * context's Merge and saves, all inside one database transaction opened on the same context. Any
 * failure rolls the transaction back and is rethrown as an ArgumentException.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddClienteVarejoCommandHandler : IRequestHandler<AddClienteVarejoCommand, ClientesVarejo>
    {
        private readonly TeltaRenContext db;
        private readonly IValidator<ClientesVarejo> validator;
        private readonly IMapper mapper;

        public AddClienteVarejoCommandHandler(TeltaRenContext db, IValidator<ClientesVarejo> validator, IMapper mapper)
        {
            this.db = db;
            this.validator = validator;
            this.mapper = mapper;
        }

        public async Task<ClientesVarejo> Handle(AddClienteVarejoCommand request, CancellationToken cancellationToken)
        {
            // The using declaration disposes the transaction when Handle exits, whether by return
            // or by throw.
            using var sqlTran = this.db.Database.BeginTransaction();
            try
            {
                var entidade = mapper.Map<ClientesVarejo>(request);

                this.validator.ValidateAndThrow(entidade);

                this.db.Merge(entidade);

                await this.db.SaveChangesAsync(cancellationToken);

                // Commit runs only after SaveChangesAsync succeeds.
                sqlTran.Commit();

                return entidade;
            }
            catch (Exception e)
            {
                sqlTran.Rollback();
                // Only the first inner exception's message is kept. The original exception type
                // and stack trace are not carried into the new ArgumentException.
                if (e.InnerException != null)
                    throw new ArgumentException(e.InnerException.Message);
                else
                    throw new ArgumentException(e.Message);
            }
        }
    }
}
