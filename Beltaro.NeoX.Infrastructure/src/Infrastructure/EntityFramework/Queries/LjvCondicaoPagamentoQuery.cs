/*
 * Narrows LjvCondicaoPagamento rows by exact CodigoCondPagto. Despite the Get prefix, the method
 * runs nothing; it only adds a Where to the inherited Queryable and returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvCondicaoPagamentoQuery : Query<LjvCondicaoPagamento>, ILjvCondicaoPagamentoQuery
    {
        public LjvCondicaoPagamentoQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvCondicaoPagamentoQuery GetByCodigoCondPgto(string codigoCondPgto)
        {
            Queryable = Queryable.Where(i => i.CodigoCondPagto == codigoCondPgto);
            return this;
        }
    }
}
