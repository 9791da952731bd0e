/*
 * Looks up GeoCep rows. ByCep narrows the inherited Queryable to an exact Cep match and returns
 * this so more calls can chain.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class GeoCepQuery : Query<GeoCep>, IGeoCepQuery
    {
        public GeoCepQuery(NeoXContext context) : base(context)
        {
        }

        public IGeoCepQuery ByCep(string cep)
        {
            Queryable = Queryable.Where(w => w.Cep == cep);
            return this;
        }
    }
}
