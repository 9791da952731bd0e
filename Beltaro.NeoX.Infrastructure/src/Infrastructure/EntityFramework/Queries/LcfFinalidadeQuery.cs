/*
 * Narrows LcfFinalidade rows to those whose DescFinalidade equals the given text exactly. It adds
 * a Where to the inherited Queryable and returns this, so further filters can chain.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfFinalidadeQuery : Query<LcfFinalidade>, ILcfFinalidadeQuery
    {
        public LcfFinalidadeQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfFinalidadeQuery ByDescFinalidade(string descFinalidade)
        {
            Queryable = Queryable.Where(w => w.DescFinalidade == descFinalidade);
            return this;
        }
    }
}
