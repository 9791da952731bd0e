/*
 * Loads outbound invoices by IdNotaFiscalSaida and validates each one with the injected
 * FluentValidation validator. The list is mapped to LnfNotaFiscalSaidaView only if all of them
 * pass.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class NotaFiscalSaidaQueryHandler : IQueryHandler<NotaFiscalSaidaRequestQuery, List<LnfNotaFiscalSaidaView>?>
    {
        private ILnfNotaFiscalSaidaQuery _query;
        private IMapper _mapper;
        private IValidator<LnfNotaFiscalSaida> _validator;

        public NotaFiscalSaidaQueryHandler(ILnfNotaFiscalSaidaQuery query, IMapper mapper, IValidator<LnfNotaFiscalSaida> validator)
        {
            _query = query;
            _mapper = mapper;
            _validator = validator;
        }

        public async Task<List<LnfNotaFiscalSaidaView>?> Handle(NotaFiscalSaidaRequestQuery request, CancellationToken cancellationToken = default)
        {
            var lnfNotaFiscalSaidas = await _query.GetNotaFiscalSaidasByIdNotaFiscalSaida(request.IdNotaFiscalSaida);

            // Invoices are validated in list order. The first one that fails throws
            // ValidationException, which stops the loop, skips the mapping and sends the error to
            // the caller. An empty list maps straight to an empty result.
            foreach (var lnfNotaFiscalSaida in lnfNotaFiscalSaidas)
            {
                await _validator.ValidateAndThrowAsync(lnfNotaFiscalSaida, cancellationToken);
            }

            return _mapper.Map<List<LnfNotaFiscalSaidaView>>(lnfNotaFiscalSaidas);
        }
    }
}
