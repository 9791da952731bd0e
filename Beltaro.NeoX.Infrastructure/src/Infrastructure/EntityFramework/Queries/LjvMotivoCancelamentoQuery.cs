/*
 * Narrows LjvMotivoCancelamento rows to an exact DescMotivoCancelamento match, written with Equals
 * rather than ==. The Where is stored in the inherited Queryable, and this is returned for
 * chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvMotivoCancelamentoQuery : Query<LjvMotivoCancelamento>, ILjvMotivoCancelamentoQuery
    {
        public LjvMotivoCancelamentoQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvMotivoCancelamentoQuery ByDescMotivoCancelamento(string DescMotivoCancelamento)
        {
            Queryable = Queryable.Where(x => x.DescMotivoCancelamento.Equals(DescMotivoCancelamento));
            return this;
        }
    }
}
