/*
 * Filters LgePedido orders by filial, by order number, or by whether they contain a given item.
 * Each call adds a Where to the inherited Queryable and returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LgePedidoQuery : Query<LgePedido>, ILgePedidoQuery
    {
        public LgePedidoQuery(NeoXContext context) : base(context)
        {
        }

        public ILgePedidoQuery ByIdFilialPedido(int idFilialPedido)
        {
            Queryable = Queryable.Where(w => w.IdFilialPedido == idFilialPedido);
            return this;
        }

        public ILgePedidoQuery ByIdLgePedidoItem(int idLgePedidoItem)
        {
            // An order matches when any of its LgePedidoItems has this id, so the result is the
            // parent order of that item rather than the item itself.
            Queryable = Queryable.Where(w => w.LgePedidoItems.Any(f => f.IdLgePedidoItem == idLgePedidoItem));
            return this;
        }

        public ILgePedidoQuery ByNumeroPedido(int numeroPedido)
        {
            Queryable = Queryable.Where(w => w.NumeroPedido == numeroPedido);
            return this;
        }
    }
}
