/*
 * Narrows GeoPais queries by exact description or by IdPais. Each call wraps the inherited
 * Queryable in one more Where and returns the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class GeoPaisQuery : Query<GeoPais>, IGeoPaisQuery
    {
        public GeoPaisQuery(NeoXContext context) : base(context)
        {
        }

        public IGeoPaisQuery ByDescPais(string descPais)
        {
            Queryable = Queryable.Where(w => w.DescPais == descPais);
            return this;
        }

        /// <summary>
        /// Calling ById and ByDescPais together returns a row only if both conditions match.
        /// </summary>
        public IGeoPaisQuery ById(int paisId)
        {
            Queryable = Queryable.Where(w => w.IdPais == paisId);
            return this;
        }
    }
}
