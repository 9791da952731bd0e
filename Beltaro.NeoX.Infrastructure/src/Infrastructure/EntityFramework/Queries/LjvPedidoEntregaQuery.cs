/*
 * Narrows and orders LjvPedidoEntrega rows by reassigning the inherited Queryable, and each call
 * returns this so filters and the sort chain on one instance.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvPedidoEntregaQuery : Query<LjvPedidoEntrega>, ILjvPedidoEntregaQuery
    {
        public LjvPedidoEntregaQuery(NeoXContext context) : base(context)
        {
        }
        public ILjvPedidoEntregaQuery ByIdPedidoIdSeqEntrega(long idPedido, int id)
        {
            // The id argument is matched against IdSeqEntrega, and both conditions must hold.
            Queryable = Queryable.Where(x=>x.IdPedido== idPedido && x.IdSeqEntrega==id);

            return this;
        }
        public ILjvPedidoEntregaQuery ByDescending()
        {
            // Puts the highest IdPedidoEntrega first, so reading the first result gives the
            // largest id left by the filters.
            Queryable = Queryable.OrderByDescending(x => x.IdPedidoEntrega); 

            return this;
        }

    }
}
