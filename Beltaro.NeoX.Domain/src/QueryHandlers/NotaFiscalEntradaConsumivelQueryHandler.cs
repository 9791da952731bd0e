/*
 * Loads one inbound invoice through the ConsumivelByIdNotaFiscalEntrada query of
 * ILnfNotaFiscalEntradaQuery, reads at most its first row, and maps that row to a nullable
 * LnfNotaFiscalEntradaView.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class NotaFiscalEntradaConsumivelQueryHandler : IQueryHandler<NotaFiscalEntradaConsumivelRequestQuery, LnfNotaFiscalEntradaView?>
    {
        private ILnfNotaFiscalEntradaQuery _lnfNotaFiscalEntradaQuery;
        private IMapper _mapper;

        public NotaFiscalEntradaConsumivelQueryHandler(ILnfNotaFiscalEntradaQuery lnfNotaFiscalEntradaQuery, IMapper mapper)
        {
            _lnfNotaFiscalEntradaQuery = lnfNotaFiscalEntradaQuery;
            _mapper = mapper;
        }

        public async Task<LnfNotaFiscalEntradaView?> Handle(NotaFiscalEntradaConsumivelRequestQuery request, CancellationToken cancellationToken = default)
        {
            // AsQueryable exposes the built query to EF Core's async FirstOrDefaultAsync, which
            // yields null when the id matches nothing. Unlike NotaFiscalEntradaQueryHandler, no
            // validator runs on the entity before it is mapped.
            var lnfNotaFiscalEntrada = await _lnfNotaFiscalEntradaQuery.ConsumivelByIdNotaFiscalEntrada(request.IdNotaFiscalEntrada).AsQueryable().FirstOrDefaultAsync(cancellationToken);
            return _mapper.Map<LnfNotaFiscalEntradaView?>(lnfNotaFiscalEntrada);
        }
    }
}
