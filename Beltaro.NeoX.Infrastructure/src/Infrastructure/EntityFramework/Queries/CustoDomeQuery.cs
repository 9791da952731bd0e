/*
 * Exposes StkCusto rows through the base Query<StkCusto> over the NeoXContext and adds no filters.
 */
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class CustoDomeQuery : Query<StkCusto>, ICustoDomeQuery
    {
        public CustoDomeQuery(NeoXContext context) : base(context)
        {
        }
    }
}
