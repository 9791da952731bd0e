/*
 * Filters LcfCodEspecificadorSt by a code string or by a nullable CEST id; both calls are
 * chainable.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILcfCodEspecificadorStQuery : IQuery<LcfCodEspecificadorSt>
    {
        ILcfCodEspecificadorStQuery ByCod(string codCest);
        ILcfCodEspecificadorStQuery ByIdCest(int? idCest);
    }
}
