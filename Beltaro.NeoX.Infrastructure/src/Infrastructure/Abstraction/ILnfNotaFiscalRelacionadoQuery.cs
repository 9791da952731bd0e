/*
 * Filters LnfNotaFiscalRelacionado by issuer CNPJ, fiscal model id or note number, with each call
 * chainable. NotaFiscalRelacionada returns one row directly.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfNotaFiscalRelacionadoQuery : IQuery<LnfNotaFiscalRelacionado>
    {
        ILnfNotaFiscalRelacionadoQuery ByCnpjEmitenteNf(string cnpj);
        ILnfNotaFiscalRelacionadoQuery ByIdModeloFiscal(int idModeloFiscal);
        ILnfNotaFiscalRelacionadoQuery ByNumeroNf(string numeroNf);
        /// <summary>
        /// exIdAtendimento defaults to null, so callers may omit it.
        /// </summary>
        LnfNotaFiscalRelacionado NotaFiscalRelacionada(string serieNf, string nfNumero, string cnpjEmitente, int idModeloFiscal, string chaveNf, long? exIdAtendimento = null);
    }
}
