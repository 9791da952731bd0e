/*
 * Looks up Compras rows by the Pedido value, narrowing the inherited Queryable and returning the
 * same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ComprasQuery : Engine.Infrastructure.Query<Compras>, IComprasQuery
    {
        public ComprasQuery(TeltaRenContext context) : base(context)
        {
        }

        public IComprasQuery ByPrimaryKey(string pedido)
        {
            // There is no guard, so the condition is added for every argument, including null or
            // empty.
            Queryable = Queryable.Where(x => x.Pedido == pedido);
            return this;
        }
    }
}
