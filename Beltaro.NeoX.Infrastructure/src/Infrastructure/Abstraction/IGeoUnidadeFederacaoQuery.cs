/*
 * Filters GeoUnidadeFederacao by one UF abbreviation or by a list of them; both calls return the
 * interface for chaining.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IGeoUnidadeFederacaoQuery : IQuery<GeoUnidadeFederacao>
    {
        IGeoUnidadeFederacaoQuery ByListUFs(IEnumerable<string> ufs);
        IGeoUnidadeFederacaoQuery BySiglaUf(string SiglaUf);
    }
}
