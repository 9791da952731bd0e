/*
 * Exposes CondSaidasPgtos rows through the inherited Query base over TeltaRenContext, with no
 * filter methods of its own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CondSaidasPgtosDbQuery : Engine.Infrastructure.Query<CondSaidasPgtos>, ICondSaidasPgtosDbQuery
    {
        public CondSaidasPgtosDbQuery(TeltaRenContext context) : base(context)
        {
        }
    }
}
