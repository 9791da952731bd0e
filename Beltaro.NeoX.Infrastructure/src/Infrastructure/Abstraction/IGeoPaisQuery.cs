/*
 * Filters GeoPais by description or by int id, each call returning the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IGeoPaisQuery : IQuery<GeoPais>
    {
        IGeoPaisQuery ByDescPais(string descPais);
        IGeoPaisQuery ById(int paisId);
    }
}
