/*
 * Chainable query over romaneios (StkRomaneio), filtered by their own id or by the
 * ExIdNotaFiscalEntrada or ExIdNotaFiscalSaida invoice id.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IStkRomaneiosQuery : IQuery<StkRomaneio>
    {
        IStkRomaneiosQuery ByIdStkRomaneio(long idStkRomaneio);
        IStkRomaneiosQuery ByExIdNotaFiscalEntrada(long exIdNotaFicalEntrada);
        IStkRomaneiosQuery ByExIdNotaFiscalSaida(long exIdNotaFicalSaida);
    }
}
