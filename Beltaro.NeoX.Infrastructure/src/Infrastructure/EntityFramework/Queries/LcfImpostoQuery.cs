/*
 * Exposes LcfImposto through the Query base. All adds no filter and only returns this, so it
 * yields whatever the inherited Queryable already holds.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfImpostoQuery : Query<LcfImposto>, ILcfImpostoQuery
    {
        public LcfImpostoQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfImpostoQuery All()
        {
            return this;
        }
    }
}
