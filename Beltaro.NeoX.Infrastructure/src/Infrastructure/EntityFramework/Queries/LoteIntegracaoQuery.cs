/*
 * Reads and writes integration batches through NeoXContext. One method finds the current top
 * version for an integration, Beltaro and Gpcon id triple, and the other adds a batch and saves it
 * immediately.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LoteIntegracaoQuery : Query<LoteIntegracao>, ILoteIntegracaoQuery
    {
        private readonly NeoXContext _Context;
        public LoteIntegracaoQuery(NeoXContext context) : base(context)
        {
            _Context = context;
        }

        /// <summary>
        /// Returns the highest Versao for the integration, Beltaro and Gpcon triple, or 0 when no
        /// batch exists yet.
        /// </summary>
        public async Task<long> GetMaxLoteIntegracaoByIdIntegracao(int idIntegracao, int idBeltaro, int idGpcon)
        {
            // Casting Versao to long? makes MaxAsync yield null on an empty set instead of
            // throwing, and the ?? turns that null into 0.
            return await (_Context.LotesIntegracao.Where(l => l.IDIntegracao == idIntegracao && l.IdBeltaro == idBeltaro && l.IdGpcon == idGpcon)
            .MaxAsync(l => (long?)l.Versao)) ?? 0L;
        }

        public async Task CreateLotIntegracao(LoteIntegracao loteIntegracao)
        {
            await _Context.LotesIntegracao.AddAsync(loteIntegracao);
            await _Context.SaveChangesAsync();
        }
    }
}
