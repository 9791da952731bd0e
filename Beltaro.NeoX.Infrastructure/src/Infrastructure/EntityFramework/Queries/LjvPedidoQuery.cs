/*
 * Looks up LjvPedido orders by IdPedido, IdBeltaro, IdMelravia, store or order number, alone or
 * combined, and can sort by descending IdPedido. Each method wraps the inherited Queryable in one
 * more operator and returns this, so calls chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvPedidoQuery : Query<LjvPedido>, ILjvPedidoQuery
    {
        public LjvPedidoQuery(NeoXContext context) : base(context)
        {
        }
        public ILjvPedidoQuery ByIdPedido(long id)
        {
            Queryable = Queryable.Where(x => x.IdPedido == id);
            return this;
        }
        public ILjvPedidoQuery ByIdBeltaro(long id)
        {
            Queryable = Queryable.Where(x => x.IdBeltaro == id);
            return this;
        }
        public ILjvPedidoQuery ByIdLoja(long idLoja)
        {
            Queryable = Queryable.Where(x => x.IdLoja == idLoja);
            return this;
        }
        public ILjvPedidoQuery ByNumeroPedido(string NumeroPedido)
        {
            Queryable = Queryable.Where(x => x.NumeroPedido == NumeroPedido);
            return this;
        }
        public ILjvPedidoQuery ByDescending()
        {
            // Highest IdPedido first, so reading the first result returns the largest matching id.
            Queryable = Queryable.OrderByDescending(x => x.IdPedido);
            return this;
        }
        public ILjvPedidoQuery ByIdMelravia(long idMelravia)
        {
            Queryable = Queryable.Where(x => x.IdMelravia == idMelravia);
            return this;
        }
        public ILjvPedidoQuery ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(long idMelravia, long idBeltaro, string NumeroPedido, long idLoja)
        {
            // All four conditions must hold, the same as chaining ByIdMelravia, ByIdBeltaro,
            // ByNumeroPedido and ByIdLoja. A null NumeroPedido is still compared rather than
            // ignored.
            Queryable = Queryable.Where(x => x.IdMelravia == idMelravia && x.IdBeltaro == idBeltaro && x.NumeroPedido == NumeroPedido && x.IdLoja == idLoja);
            return this;
        }
    }
}
