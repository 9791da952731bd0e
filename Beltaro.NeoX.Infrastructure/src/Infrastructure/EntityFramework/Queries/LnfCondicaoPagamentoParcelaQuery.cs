/*
 * Filters LnfCondicaoPagamentoParcela rows on the context given to the Query base and returns this
 * for chaining.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LnfCondicaoPagamentoParcelaQuery : Query<LnfCondicaoPagamentoParcela>, ILnfCondicaoPagamentoParcelaQuery
    {
        public LnfCondicaoPagamentoParcelaQuery(NeoXContext context) : base(context)
        {
        }

        public ILnfCondicaoPagamentoParcelaQuery ByIdCondicaoPagamentoParcela(int idCondicaoPagamento)
        {
            // Matches on IdCondicaoPagamento, so every row sharing that id passes, not one single
            // row.
            Queryable = Queryable.Where(w => w.IdCondicaoPagamento == idCondicaoPagamento);
            return this;
        }
    }
}
