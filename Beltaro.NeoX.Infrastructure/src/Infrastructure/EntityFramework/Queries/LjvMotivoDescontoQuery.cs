/*
 * Narrows LjvMotivoDesconto rows to an exact DescMotivoDesconto match using Equals. The filter is
 * stored back into the inherited Queryable, and this is returned so other filters can follow.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvMotivoDescontoQuery : Query<LjvMotivoDesconto>, ILjvMotivoDescontoQuery
    {
        public LjvMotivoDescontoQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvMotivoDescontoQuery ByDescMotivoDesconto(string DescMotivoDesconto)
        {
            Queryable = Queryable.Where(x => x.DescMotivoDesconto.Equals(DescMotivoDesconto));
            return this;
        }
    }
}
