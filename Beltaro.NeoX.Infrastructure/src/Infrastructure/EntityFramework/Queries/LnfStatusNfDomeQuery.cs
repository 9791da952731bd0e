/*
 * Stores and reads LnfStatusNotaFiscalDome status records through NeoXContext. Creation adds one
 * record and saves at once. One read returns the unverified records of a Beltaro id. The other
 * finds records by status key and Beltaro id, scoped to an entry invoice, an exit invoice or a
 * service document, depending on which id is nonzero first.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LnfStatusNfDomeQuery : Query<LnfStatusNotaFiscalDome>, IChaveNfStatusDomeQuery
    {
        private readonly NeoXContext _Context;
        public LnfStatusNfDomeQuery(NeoXContext context)
            : base(context)
        {
            _Context = context;
        }

        public async Task CreateChaveStatusNfDome(LnfStatusNotaFiscalDome lnfStatusNotaFiscalDome)
        {
            await _Context.LnfStatusNotaFiscalDome.AddAsync(lnfStatusNotaFiscalDome);
            // SaveChangesAsync commits every pending change tracked by this context, not only the
            // record just added.
            await _Context.SaveChangesAsync();
        }

        public async Task<List<LnfStatusNotaFiscalDome>> GetChaveStatus(int idBeltaro)
        {
            // An id of 0 returns an empty list without querying the database.
            if(idBeltaro == 0)
            {
                return new List<LnfStatusNotaFiscalDome>();
            }
            return await (_Context.LnfStatusNotaFiscalDome.Where(w =>  !w.StatusVerificacao )
                .Where(w => w.IdBeltaro == idBeltaro)
                .ToListAsync());
        }

        public async  Task<List<LnfStatusNotaFiscalDome>> GetChaveStatusByChaveNotaIdBeltaro(string chaveStatus, int idNfEntrada, int idNfSaida,int idAtendimentoDocFiscal, int idBeltaro)
        {
            List<LnfStatusNotaFiscalDome> listaLnfStatusNotaFiscalDome;
            // The ids are checked in order, so a nonzero entry id wins even when the exit id is
            // also set: idNfEntrada 5 with idNfSaida 7 filters on entry 5 only.
            if (idNfEntrada != 0)
            {
                listaLnfStatusNotaFiscalDome = await (_Context.LnfStatusNotaFiscalDome.Where(x => x.ChaveStatus == chaveStatus && x.IdNotaFiscalEntrada == idNfEntrada && x.IdBeltaro == idBeltaro).ToListAsync());
            }else if(idNfSaida != 0)
            {
                listaLnfStatusNotaFiscalDome = await (_Context.LnfStatusNotaFiscalDome.Where(x => x.ChaveStatus == chaveStatus && x.IdNotaFiscalSaida == idNfSaida && x.IdBeltaro == idBeltaro).ToListAsync());
            }
            else
            {
                // Reached only when both invoice ids are 0; idAtendimentoDocFiscal is then used as
                // given, even if it is 0 too.
                listaLnfStatusNotaFiscalDome = await(_Context.LnfStatusNotaFiscalDome.Where(x => x.ChaveStatus == chaveStatus && x.IdAtendimentoDocFiscal == idAtendimentoDocFiscal && x.IdBeltaro == idBeltaro).ToListAsync());
            }

            return listaLnfStatusNotaFiscalDome;
        }
    }
}
