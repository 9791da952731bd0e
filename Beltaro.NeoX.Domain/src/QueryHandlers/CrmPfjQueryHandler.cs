using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    /// <summary>
    /// Fetches one customer by id with the store, the CEP municipality and the addresses, phones and
    /// e-mails its view shows, or null when none exists. Through MediatR the same lookup answers as
    /// a list: the customer found, or an empty list.
    /// </summary>
    public class CrmPfjQueryHandler : IQueryHandler<CrmPfjRequestQuery, CrmPfjView>, IRequestHandler<CrmPfjRequestQuery, List<CrmPfjView>>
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
                .Include(i => i.CrmPfjEnderecos)
                .Include(i => i.CrmPfjTelefones)
                .Include(i => i.CrmPfjEndEletronicos)
                .AsNoTracking()
                .FirstOrDefaultAsync(cancellationToken);

            return _mapper.Map<CrmPfjView>(crmPfj);
        }

        async Task<List<CrmPfjView>> IRequestHandler<CrmPfjRequestQuery, List<CrmPfjView>>.Handle(CrmPfjRequestQuery request, CancellationToken cancellationToken)
        {
            var crmPfj = await Handle(request, cancellationToken);

            return crmPfj is null ? [] : [crmPfj];
        }
    }
}
