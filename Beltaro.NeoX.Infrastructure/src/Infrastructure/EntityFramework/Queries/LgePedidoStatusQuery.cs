/*
 * Narrows LgePedidoStatus rows to those whose LxStatusLgePedido equals the given int. It adds a
 * Where to the inherited Queryable and returns this for chaining with other calls.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LgePedidoStatusQuery : Query<LgePedidoStatus>, ILgePedidoStatusQuery
    {
        public LgePedidoStatusQuery(NeoXContext context) : base(context) { }

        public ILgePedidoStatusQuery ByLxStatusLgePedido(int statusLgePedido)
        {
            Queryable = Queryable.Where(w => w.LxStatusLgePedido == statusLgePedido);
            return this;
        }
    }
}
