using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    /// <summary>
    /// Fetches one customer by id with the store and the CEP municipality its view shows, or null
    /// when none exists.
    /// </summary>
    public class CrmPfjQueryHandler : IQueryHandler<CrmPfjRequestQuery, CrmPfjView>
    {
        private ICrmPfjQuery _crmPfjQuery;
        private IMapper _mapper;

        public CrmPfjQueryHandler(ICrmPfjQuery crmPfjQuery, IMapper mapper)
        {
            _crmPfjQuery = crmPfjQuery;
            _mapper = mapper;
        }

        public async Task<CrmPfjView> Handle(CrmPfjRequestQuery request, CancellationToken cancellationToken = default)
        {
            var crmPfj = await _crmPfjQuery.ByIdCrmPfj(request.IdCrmPfj).AsQueryable()
                .Include(i => i.LjvLoja)
                .Include(i => i.GeoCep).ThenInclude(i => i.GeoMunicipio)
                .AsNoTracking()
                .FirstOrDefaultAsync(cancellationToken);

            return _mapper.Map<CrmPfjView>(crmPfj);
        }
    }
}
