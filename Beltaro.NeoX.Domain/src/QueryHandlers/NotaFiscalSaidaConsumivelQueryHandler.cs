/*
 * Loads one outbound invoice through the ConsumivelByIdNotaFiscalSaida query of
 * ILnfNotaFiscalSaidaQuery, reads at most its first row, and maps it to a nullable
 * LnfNotaFiscalSaidaView.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class NotaFiscalSaidaConsumivelQueryHandler : IQueryHandler<NotaFiscalSaidaConsumivelRequestQuery, LnfNotaFiscalSaidaView?>
    {
        private ILnfNotaFiscalSaidaQuery _query;
        private IMapper _mapper;

        public NotaFiscalSaidaConsumivelQueryHandler(ILnfNotaFiscalSaidaQuery query, IMapper mapper)
        {
            _query = query;
            _mapper = mapper;
        }

        public async Task<LnfNotaFiscalSaidaView?> Handle(NotaFiscalSaidaConsumivelRequestQuery request, CancellationToken cancellationToken = default)
        {
            // An unknown id gives a null entity, which goes straight to the mapper. Unlike
            // NotaFiscalSaidaQueryHandler, no validator checks the entity first.
            var lnfNotaFiscalSaida = await _query.ConsumivelByIdNotaFiscalSaida(request.IdNotaFiscalSaida).AsQueryable().FirstOrDefaultAsync(cancellationToken);

            return _mapper.Map<LnfNotaFiscalSaidaView?>(lnfNotaFiscalSaida);
        }
    }
}
