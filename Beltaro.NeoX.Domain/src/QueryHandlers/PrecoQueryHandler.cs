/*
 * Lists the price rows for the request's store and SKU and maps them with AutoMapper into
 * PrecoView objects.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Models.Preco;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    public class PrecoQueryHandler : IQueryHandler<PrecoRequestQuery, List<PrecoView>?>
    {
        private IPrecoQuery _query;
        private IMapper _mapper;
        public PrecoQueryHandler(IPrecoQuery query, IMapper mapper)
        {
            _query = query;
            _mapper = mapper;
        }

        public async Task<List<PrecoView>?> Handle(PrecoRequestQuery request, CancellationToken cancellationToken = default)
        {
            // WithCodigoBarras, ByIdLoja and BySku are chained onto IPrecoQuery before
            // AsQueryable. Their conditions therefore become part of the single query that
            // ToListAsync sends, and no rows are filtered in memory. When nothing matches, the
            // result is an empty list.
            var precos = await _query
                .WithCodigoBarras()
                .ByIdLoja(request.IdLoja)
                .BySku(request.Sku)
                .AsQueryable().ToListAsync(cancellationToken);

            return _mapper.Map<List<PrecoView>>(precos);
        }
    }
}
