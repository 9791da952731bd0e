/*
 * Builds queries over LjvPedidoPgto rows with one equality filter per column plus a descending
 * sort on IdPedidoPgto. Every method reassigns the inherited Queryable and returns this, so calls
 * chain and their conditions combine with AND.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvPedidoPgtoQuery : Query<LjvPedidoPgto>, ILjvPedidoPgtoQuery
    {
        public LjvPedidoPgtoQuery(NeoXContext context) : base(context)
        {
        }
        public ILjvPedidoPgtoQuery ByDescending()
        {
            Queryable = Queryable.OrderByDescending(x => x.IdPedidoPgto);
            return this;
        }
        public ILjvPedidoPgtoQuery ByIdPedido(long? IdPedido)
        {
            // There is no null check, so a null IdPedido still adds the equality test instead of
            // skipping the filter. The other nullable filters behave the same way.
            Queryable = Queryable.Where(x => x.IdPedido == IdPedido);
            return this;
        }
        public ILjvPedidoPgtoQuery ByIdTipoPagamento(byte LxIdTipoPgto)
        {
            Queryable = Queryable.Where(x => x.LxIdTipoPgto == LxIdTipoPgto);
            return this;
        }
        public ILjvPedidoPgtoQuery ByParcela(int? Parcela)
        {
            Queryable = Queryable.Where(x => x.Parcela == Parcela);
            return this;
        }
        public ILjvPedidoPgtoQuery ByValor(decimal? Valor)
        {
            Queryable = Queryable.Where(x => x.Valor == Valor);
            return this;
        }
        public ILjvPedidoPgtoQuery ByVencimento(DateTime Vencimento)
        {
            // This compares the whole DateTime value: midnight of a day matches only rows stored
            // with exactly that time, not every row on that date.
            Queryable = Queryable.Where(x => x.Vencimento == Vencimento);
            return this;
        }
        public ILjvPedidoPgtoQuery ByIdPedidoParcela(long? IdPedido, int? Parcela)
        {
            // Same result as chaining ByIdPedido and ByParcela.
            Queryable = Queryable.Where(x => x.IdPedido == IdPedido && x.Parcela == Parcela);
            return this;
        }


    }
}
