/*
 * Filters LjvPedidoItem rows by barcode, by SKU, or by order plus SKU, and can sort them by
 * descending IdPedidoItem. Each method reassigns the inherited Queryable and returns this so calls
 * chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvPedidoItemQuery : Query<LjvPedidoItem>, ILjvPedidoItemQuery
    {
        public LjvPedidoItemQuery(NeoXContext context) : base(context)
        {
        }
        public ILjvPedidoItemQuery ByCodBarra(string codBarras)
        {
            // Exact equality, and codBarras is not trimmed or normalized here.
            Queryable = Queryable.Where(x => x.CodBarra == codBarras);
            return this;
        }
        public ILjvPedidoItemQuery ByCodSku(int codSku)
        {
            // The codSku argument is compared with IdSku.
            Queryable = Queryable.Where(x => x.IdSku == codSku);
            return this;
        }
        public ILjvPedidoItemQuery ByIdPedidoCodSku(long idPedido, int codSku)
        {
            // Same result as chaining a filter on IdPedido with ByCodSku.
            Queryable = Queryable.Where(x => x.IdPedido == idPedido && x.IdSku == codSku);
            return this;
        }

        public ILjvPedidoItemQuery ByDescending()
        {
            Queryable = Queryable.OrderByDescending(x => x.IdPedidoItem);
            return this;
        }
    }
}
