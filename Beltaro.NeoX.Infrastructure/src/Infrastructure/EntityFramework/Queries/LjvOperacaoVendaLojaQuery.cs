using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvOperacaoVendaLojaQuery : Query<LjvOperacaoVendaLoja>, ILjvOperacaoVendaLojaQuery
    {
        public LjvOperacaoVendaLojaQuery(NeoXContext context) : base(context)
        {
        }

        /// <summary>
        /// Narrows to rows of one sales operation; calls mutate this instance's Queryable and
        /// stack until AsQueryable hands it back and resets it.
        /// </summary>
        public ILjvOperacaoVendaLojaQuery ByIdOperacaoVenda(int idOperacaoVenda)
        {
            Queryable = Queryable.Where(i => i.IdOperacaoVenda == idOperacaoVenda);
            return this;
        }
    }
}
