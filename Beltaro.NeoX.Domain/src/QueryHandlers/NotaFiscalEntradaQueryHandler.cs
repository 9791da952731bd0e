/*
 * Loads inbound invoices by IdNotaFiscalEntrada and runs the injected FluentValidation validator
 * over each one. The list is mapped to views only after every invoice has passed.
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
    public class NotaFiscalEntradaQueryHandler : IQueryHandler<NotaFiscalEntradaRequestQuery, List<LnfNotaFiscalEntradaView>?>
    {
        private ILnfNotaFiscalEntradaQuery _query;
        private IMapper _mapper;
        private IValidator<LnfNotaFiscalEntrada> _validator;

        public NotaFiscalEntradaQueryHandler(ILnfNotaFiscalEntradaQuery query, IMapper mapper, IValidator<LnfNotaFiscalEntrada> validator)
        {
            _query = query;
            _mapper = mapper;
            _validator = validator;
        }

        public async Task<List<LnfNotaFiscalEntradaView>?> Handle(NotaFiscalEntradaRequestQuery request, CancellationToken cancellationToken = default)
        {
            var lnfNotaFiscalEntradas = await _query.GetNotaFiscalEntradasByIdNotaFiscalEntrada(request.IdNotaFiscalEntrada);

            // Invoices are validated one at a time, in list order. ValidateAndThrowAsync throws
            // ValidationException on the first invoice that fails, so later invoices are not
            // checked and nothing is returned. An empty list skips the loop and maps to an empty
            // result.
            foreach (var lnfNotaFiscalEntrada in lnfNotaFiscalEntradas)
            {
                await _validator.ValidateAndThrowAsync(lnfNotaFiscalEntrada, cancellationToken);
            }

            return _mapper.Map<List<LnfNotaFiscalEntradaView>>(lnfNotaFiscalEntradas);
        }
    }
}
