/*
 * Filters LcfOrigemMercadoria rows by exact CodOrigemMercadoria. It wraps the inherited Queryable
 * in a Where and returns this, so the call can chain with other filters before the query runs.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfOrigemMercadoriaQuery : Query<LcfOrigemMercadoria>, ILcfOrigemMercadoriaQuery
    {
        public LcfOrigemMercadoriaQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfOrigemMercadoriaQuery ByCodOrigemMercadoria(string codOrigemMercadoria)
        {
            Queryable = Queryable.Where(w => w.CodOrigemMercadoria == codOrigemMercadoria);
            return this;
        }
    }
}
