/*
 * Fetches the invoice-key status rows for one IdBeltaro through IChaveNfStatusDomeQuery and maps
 * the whole collection with AutoMapper into a list of LnfStatusNotaFiscalDomeView.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    /// <summary>
    /// Returns status rows for invoice keys belonging to one IdBeltaro, mapped to views.
    /// </summary>
    public class LnfStatusNotaFiscalDomeQueryHandler : IQueryHandler<LnfStatusNotaFiscalDomeRequestQuery, List<LnfStatusNotaFiscalDomeView>?>
    {
        private IChaveNfStatusDomeQuery _query;
        private IMapper _mapper;

        public LnfStatusNotaFiscalDomeQueryHandler(IChaveNfStatusDomeQuery query, IMapper mapper)
        {
            _query = query;
            _mapper = mapper;
        }

        public async Task<List<LnfStatusNotaFiscalDomeView>?> Handle(LnfStatusNotaFiscalDomeRequestQuery request, CancellationToken cancellationToken = default)
        {
            // All filtering happens inside GetChaveStatus, and this handler adds no further
            // condition.
            var lnfStatusNotaFiscalDome = await _query.GetChaveStatus(request.IdBeltaro);
            // Each fetched row is mapped into one view, so the result keeps the count and order
            // that GetChaveStatus returned.
            return _mapper.Map<List<LnfStatusNotaFiscalDomeView>>(lnfStatusNotaFiscalDome);
        }
    }
}
