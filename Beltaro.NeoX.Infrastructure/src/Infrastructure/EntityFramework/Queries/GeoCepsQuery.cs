/*
 * Filters GeoCep rows by exact Cep; the primary constructor passes the context to the Query base,
 * and ByCep narrows the inherited Queryable and returns this for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class GeoCepsQuery(NeoXContext context) : Query<GeoCep>(context), IGeoCepsQuery
    {
        public IGeoCepsQuery ByCep(string Cep)
        {
            Queryable = Queryable.Where(x => x.Cep == Cep);
            return this;
        }
    }
}
