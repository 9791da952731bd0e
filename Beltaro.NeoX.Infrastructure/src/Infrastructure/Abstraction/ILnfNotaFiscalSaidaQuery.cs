/*
 * Query contract for outgoing invoices (LnfNotaFiscalSaida) built on IQuery. The By, ConsumivelBy
 * and With methods return the same interface, so calls chain. The two Get methods return loaded
 * lists as tasks, and GetStkRomaneioNfSaidas returns an IQueryable.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfNotaFiscalSaidaQuery : IQuery<LnfNotaFiscalSaida>
    {
        ILnfNotaFiscalSaidaQuery ByIdAtendimento(long? idAtendimento);
        ILnfNotaFiscalSaidaQuery ByChaveNFe(string chaveNFe);
        ILnfNotaFiscalSaidaQuery ConsumivelByIdNotaFiscalSaida(long? idNotaFiscalSaida);
        ILnfNotaFiscalSaidaQuery WithAllJoins();
        Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdAtendimento(long? idAtendimento);
        Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdNotaFiscalSaida(long? idNotaFiscalSaida);
        ILnfNotaFiscalSaidaQuery ByNfNumeroNfSerieIdFilialNotaFiscal(long NfNumero, string NfSerie, int IdFilialPfj);
        /// <summary>
        /// Unlike the chained filters, this hands back an IQueryable that the caller composes
        /// further and runs itself.
        /// </summary>
        IQueryable<LnfNotaFiscalSaida> GetStkRomaneioNfSaidas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento);
    }
}
