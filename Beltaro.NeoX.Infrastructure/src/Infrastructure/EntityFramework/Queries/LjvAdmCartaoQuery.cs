/*
 * Filters LjvAdmCartao rows by exact DescAdmCartao and can order them by IdAdmCartao from highest
 * to lowest.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvAdmCartaoQuery(NeoXContext context) : Query<LjvAdmCartao>(context), ILjvAdmCartaoQuery
    {
        public ILjvAdmCartaoQuery ByDescAdmCartao(string DescAdmCartao)
        {
            Queryable = Queryable.Where(x => x.DescAdmCartao == DescAdmCartao);
            return this;
        }

        public ILjvAdmCartaoQuery ByDescending()
        {
            // The ordering is added to the same Queryable, so reading the first row afterwards
            // gives the largest IdAdmCartao among the filtered rows.
            Queryable = Queryable.OrderByDescending(x => x.IdAdmCartao);
            return this;
        }
    }
}
