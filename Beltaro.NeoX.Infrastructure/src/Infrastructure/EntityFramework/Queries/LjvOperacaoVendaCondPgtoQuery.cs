/*
 * Builds filtered queries over LjvOperacaoVendaCondPgto rows. The constructor passes the context
 * to the Query base, and GetByIdOperacaoVenda narrows the inherited Queryable and returns this so
 * further calls can chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvOperacaoVendaCondPgtoQuery : Query<LjvOperacaoVendaCondPgto>, ILjvOperacaoVendaCondPgtoQuery
    {
        public LjvOperacaoVendaCondPgtoQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvOperacaoVendaCondPgtoQuery GetByIdOperacaoVenda(int idOperacaoVenda)
        {
            Queryable = Queryable.Where(i => i.IdOperacaoVenda == idOperacaoVenda);
            return this;
        }
    }
}
