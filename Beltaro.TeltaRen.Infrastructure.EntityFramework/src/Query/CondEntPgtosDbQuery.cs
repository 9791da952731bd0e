/*
 * Exposes CondEntPgtos rows through the inherited Query base over TeltaRenContext, adding no
 * filters of its own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CondEntPgtosDbQuery : Engine.Infrastructure.Query<CondEntPgtos>, ICondEntPgtosDbQuery
    {
        public CondEntPgtosDbQuery(TeltaRenContext context) : base(context)
        {
        }
    }
}
