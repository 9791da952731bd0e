/*
 * Creates or updates a payment-condition record keyed by CondicaoPgto once the request passes its
 * validator. The lookup goes through the query abstraction and the write goes through
 * TeltaRenContext. A new entity is added, while a found one is attached and marked modified. The
 * request's description, installment and percentage fields are then copied onto it, and one
 * SaveChangesAsync persists it.
 */
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddCondEntPgtosCommandHandler : ICommandHandler<AddCondEntPgtosCommand, bool>
    {
        private readonly TeltaRenContext _context;
        private readonly ICondEntPgtosDbQuery _condEndPgtosQuery;
        private readonly IValidator<AddCondEntPgtosCommand> _validator;

        public AddCondEntPgtosCommandHandler(TeltaRenContext context,
                                             ICondEntPgtosDbQuery condEndPgtosQuery,
                                             IValidator<AddCondEntPgtosCommand> validator)
        {
            _context = context;
            _condEndPgtosQuery = condEndPgtosQuery;
            _validator = validator;
        }

        public async Task<bool> Handle(AddCondEntPgtosCommand request, CancellationToken cancellationToken = default)
        {
            // Throws a FluentValidation ValidationException for an invalid request, so no lookup
            // or write happens for it.
            await _validator.ValidateAndThrowAsync(request, cancellationToken);

            // The match is on CondicaoPgto alone, and the first row found decides between insert
            // and update.
            var reg = await _condEndPgtosQuery.AsQueryable().FirstOrDefaultAsync(i => i.CondicaoPgto == request.CondicaoPgto, cancellationToken);

            if (reg == null)
            {
                reg = new Beltaro.TeltaRen.Entity.CondEntPgtos()
                {
                    CondicaoPgto = request.CondicaoPgto,
                    DataParaTransferencia = DateTime.Now,
                };
                _context.Add(reg);
            }
            else
            {
                // Attaching makes this context track the row from the query. The Modified state
                // makes SaveChanges write every mapped column, not only the ones whose values
                // change below.
                _context.Attach(reg);
                _context.Entry(reg).State = EntityState.Modified;
            }

            reg.TipoCondicao = request.TipoCondicao;
            reg.DescCondPgto = request.DescCondPgto;
            reg.NumeroParcelas = request.NumeroParcelas;
            reg.ExclusivoBeltaro = request.ExclusivoBeltaro;
            // The entity's CondicaoEspecial receives the request's Inativo value.
            reg.CondicaoEspecial = request.Inativo;
            // The twelve Parcela and Porcentagem pairs are copied by position, so entry N of the
            // request lands in field N.
            reg.Parcela1 = request.Parcela1;
            reg.Parcela2 = request.Parcela2;
            reg.Parcela3 = request.Parcela3;
            reg.Parcela4 = request.Parcela4;
            reg.Parcela5 = request.Parcela5;
            reg.Parcela6 = request.Parcela6;
            reg.Parcela7 = request.Parcela7;
            reg.Parcela8 = request.Parcela8;
            reg.Parcela9 = request.Parcela9;
            reg.Parcela10 = request.Parcela10;
            reg.Parcela11 = request.Parcela11;
            reg.Parcela12 = request.Parcela12;
            reg.Porcentagem1 = request.Porcentagem1;
            reg.Porcentagem2 = request.Porcentagem2;
            reg.Porcentagem3 = request.Porcentagem3;
            reg.Porcentagem4 = request.Porcentagem4;
            reg.Porcentagem5 = request.Porcentagem5;
            reg.Porcentagem6 = request.Porcentagem6;
            reg.Porcentagem7 = request.Porcentagem7;
            reg.Porcentagem8 = request.Porcentagem8;
            reg.Porcentagem9 = request.Porcentagem9;
            reg.Porcentagem10 = request.Porcentagem10;
            reg.Porcentagem11 = request.Porcentagem11;
            reg.Porcentagem12 = request.Porcentagem12;

            // Only a row created in this call is in the Added state, so its transfer date is
            // stamped with local time after the copy. An updated row keeps its stored date.
            if (_context.Entry(reg).State == EntityState.Added)
            {
                reg.DataParaTransferencia = DateTime.Now;
            }

            await _context.SaveChangesAsync(cancellationToken);

            // Returns true whenever the save completes, and failures surface as exceptions rather
            // than false.
            return true;
        }
    }
}
