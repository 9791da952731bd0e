/*
 * Composes filters over LjvOperacaoVenda rows on the context passed to the Query base. Each method
 * wraps the inherited Queryable in one more Where and returns this, so chained calls combine with
 * AND. ByIdMelraviaFiltroOrNull also lets through rows that carry no filter id.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvOperacaoVendaQuery : Query<LjvOperacaoVenda>, ILjvOperacaoVendaQuery
    {
        public LjvOperacaoVendaQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvOperacaoVendaQuery ByCodOperacao(string codOperacao)
        {
            Queryable = Queryable.Where(i => i.CodOperacao == codOperacao);
            return this;
        }

        public ILjvOperacaoVendaQuery BydIdBandeiraRede(int idBandeiraRede)
        {
            Queryable = Queryable.Where(i => i.IdBandeiraRede == idBandeiraRede);
            return this;
        }

        public ILjvOperacaoVendaQuery ByIdMelraviaFiltroOrNull(int idMelraviaFiltro)
        {
            // Example: with 5, rows holding 5 or null pass and a row holding 7 is dropped.
            Queryable = Queryable.Where(i => i.IdMelraviaFiltro == idMelraviaFiltro || i.IdMelraviaFiltro == null);
            return this;
        }
    }
}
