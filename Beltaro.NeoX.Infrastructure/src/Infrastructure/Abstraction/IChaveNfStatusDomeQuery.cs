/*
 * Reads and writes LnfStatusNotaFiscalDome rows. All three members are asynchronous: one creates a
 * row and two return lists, the second filtered by status key, note ids and IdBeltaro.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IChaveNfStatusDomeQuery : IQuery<LnfStatusNotaFiscalDome>
    {
        Task CreateChaveStatusNfDome(LnfStatusNotaFiscalDome lnfStatusNotaFiscalDome);
        Task<List<LnfStatusNotaFiscalDome>> GetChaveStatus(int idBeltaro);
        Task<List<LnfStatusNotaFiscalDome>> GetChaveStatusByChaveNotaIdBeltaro(string chaveStatus, int idNfEntrada, int idNfSaida, int idAtendimentoDocFiscal, int idBeltaro);
    }
}
