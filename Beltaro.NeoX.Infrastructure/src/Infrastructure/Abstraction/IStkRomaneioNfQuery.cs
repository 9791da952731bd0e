/*
 * Chainable query over StkRomaneioNf rows. It filters by ExIdNotaFiscalEntrada, by
 * ExIdNotaFiscalSaida or by a nullable romaneio id, and WithAllJoins also returns the interface.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IStkRomaneioNfQuery : IQuery<StkRomaneioNf>
    {
        IStkRomaneioNfQuery ByExIdNotaFiscalEntrada(long idNotaFiscal);
        IStkRomaneioNfQuery ByExIdNotaFiscalSaida(long idNotaFiscal);
        IStkRomaneioNfQuery ByIdStkRomaneio(long? idStkRomaneio);
        IStkRomaneioNfQuery WithAllJoins();
    }
}
