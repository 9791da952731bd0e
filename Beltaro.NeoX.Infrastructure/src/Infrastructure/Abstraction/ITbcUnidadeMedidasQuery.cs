/*
 * Chainable query over units of measure; ListAll and the filter by unit code both return the
 * interface.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ITbcUnidadeMedidasQuery : IQuery<TbcUnidadeMedida>
    {
        ITbcUnidadeMedidasQuery ListAll();
        ITbcUnidadeMedidasQuery ByCodUnidade(string codUnidade);
    }
}
