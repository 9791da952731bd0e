/*
 * Forwards the integration, IdBeltaro and IdGpcon ids from the request to ILoteIntegracaoQuery and
 * returns the batch number it computes.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Queries;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.QueryHandlers
{
    /// <summary>
    /// Returns the highest integration batch number for an integration, IdBeltaro and IdGpcon
    /// combination.
    /// </summary>
    public class LoteIntegracaoQueryHandler : IQueryHandler<LoteIntegracaoRequestQuery, long>
    {
        private ILoteIntegracaoQuery _query;

        public LoteIntegracaoQueryHandler(ILoteIntegracaoQuery query)
        {
            _query = query;
        }

        public async Task<long> Handle(LoteIntegracaoRequestQuery request, CancellationToken cancellationToken = default)
        {
            // The ids are passed by position in the order integration, IdBeltaro, IdGpcon. The
            // value from the query method is returned unchanged.
            return await _query.GetMaxLoteIntegracaoByIdIntegracao(request.idIntegracao, request.idBeltaro, request.idGpcon);
        }
    }
}
