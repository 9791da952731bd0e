/*
 * Filters LnfDiAdicao by a list of short ADI values, returning the interface for chaining.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfDiAdicaosQuery : IQuery<LnfDiAdicao>
    {
        ILnfDiAdicaosQuery ByListADI(IEnumerable<short> adis);
    }
}
