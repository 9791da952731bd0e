/*
 * Filters GeoUnidadeFederacao rows by one SiglaUf or by a set of them, stacking each Where onto
 * the inherited Queryable.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class GeoUnidadeFederacaoQuery : Query<GeoUnidadeFederacao>, IGeoUnidadeFederacaoQuery
    {

        public GeoUnidadeFederacaoQuery(NeoXContext context) : base(context)
        {
        }

        public IGeoUnidadeFederacaoQuery ByListUFs(IEnumerable<string> ufs)
        {
            // The expression captures the list and tests each row with Contains, so an empty list
            // matches no row.
            Queryable = Queryable.Where(w => ufs.Contains(w.SiglaUf));
            return this;
        }

        public IGeoUnidadeFederacaoQuery BySiglaUf(string SiglaUf)
        {
            Queryable = Queryable.Where(w => w.SiglaUf == SiglaUf);
            return this;
        }
    }
}
