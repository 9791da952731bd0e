/*
 * Narrows LnfCondicaoPagamento rows by one of two id columns, ExIdCondicaoPagamento or
 * IdCondicaoPagamento. Each call reassigns the inherited Queryable and returns this, so calling
 * both requires a row to match both values.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LnfCondicaoPagamentoQuery : Query<LnfCondicaoPagamento>, ILnfCondicaoPagamentoQuery
    {
        public LnfCondicaoPagamentoQuery(NeoXContext context) : base(context)
        {
        }

        public ILnfCondicaoPagamentoQuery ByExIdCondicaoPagamento(int exIdCondicaoPagamento)
        {
            Queryable = Queryable.Where(w => w.ExIdCondicaoPagamento == exIdCondicaoPagamento);
            return this;
        }

        public ILnfCondicaoPagamentoQuery ByIdCondicaoPagamento(int idCondicaoPagamento)
        {
            Queryable = Queryable.Where(w => w.IdCondicaoPagamento == idCondicaoPagamento);
            return this;
        }
    }
}
