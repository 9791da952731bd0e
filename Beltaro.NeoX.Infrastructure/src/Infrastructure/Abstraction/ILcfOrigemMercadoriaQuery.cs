/*
 * Filters LcfOrigemMercadoria by its origin code string, returning the interface so further calls
 * can chain.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILcfOrigemMercadoriaQuery : IQuery<LcfOrigemMercadoria>
    {
        ILcfOrigemMercadoriaQuery ByCodOrigemMercadoria(string codOrigemMercadoria);
    }
}
