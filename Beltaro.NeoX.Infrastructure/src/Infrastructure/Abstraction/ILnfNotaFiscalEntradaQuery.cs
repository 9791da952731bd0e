/*
 * Queries LnfNotaFiscalEntrada in two styles. Filters and WithAllJoins return the interface for
 * chaining, while three Get methods run asynchronously and return lists by attendance, note id or
 * romaneio.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfNotaFiscalEntradaQuery : IQuery<LnfNotaFiscalEntrada>
    {
        ILnfNotaFiscalEntradaQuery ByIdAtendimento(long? idAtendimento);
        ILnfNotaFiscalEntradaQuery ByChaveNFe(string chaveNFe);
        ILnfNotaFiscalEntradaQuery WithAllJoins();
        ILnfNotaFiscalEntradaQuery ConsumivelByIdNotaFiscalEntrada(long? idNotaFiscalEntrada);
        Task<List<LnfNotaFiscalEntrada>> GetNotaFiscalEntradasByIdAtendimento(long? idAtendimento);
        Task<List<LnfNotaFiscalEntrada>> GetNotaFiscalEntradasByIdNotaFiscalEntrada(long? idNotaFiscalEntrada);
        /// <summary>
        /// The romaneio id is nullable and the bool is passed on every call, with no default.
        /// </summary>
        Task<List<LnfNotaFiscalEntrada>> GetStkRomaneioNfEntradas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento);
        /// <summary>
        /// Matches on note number, series and branch PFJ id together.
        /// </summary>
        ILnfNotaFiscalEntradaQuery ByNfNumeroNfSerieIdFilialNotaFiscal(long NfNumero, string NfSerie, int IdFilialPfj);
    }
}
