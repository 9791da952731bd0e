/*
 * Query over LojaNotaFiscal with one chainable filter by codigoFilial, nfNumero and serieNf.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaNotaFiscalQuery : IQuery<LojaNotaFiscal>
    {
        ILojaNotaFiscalQuery ByPkNf(string codigoFilial, string nfNumero, string serieNf);
    }
}
