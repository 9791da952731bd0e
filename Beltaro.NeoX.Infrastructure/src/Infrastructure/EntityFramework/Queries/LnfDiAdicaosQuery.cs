/*
 * Restricts LnfDiAdicao rows to a set of NumeroAdicao values by converting the short list to int?
 * and testing membership inside the query.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LnfDiAdicaosQuery : Query<LnfDiAdicao>, ILnfDiAdicaosQuery
    {
        public LnfDiAdicaosQuery(NeoXContext context) : base(context)
        {
        }

        public ILnfDiAdicaosQuery ByListADI(IEnumerable<short> adis)
        {
            // NumeroAdicao is int?, so the short values are widened lazily to compare.
            var numerosAdicao = adis.Select(a => (int?)a);
            // adis is read when the query runs, not here. For example, {1, 3} keeps rows numbered
            // 1 or 3, a null NumeroAdicao never matches, and an empty list matches nothing.
            Queryable = Queryable.Where(w => numerosAdicao.Contains(w.NumeroAdicao));
            return this;
        }
    }
}
