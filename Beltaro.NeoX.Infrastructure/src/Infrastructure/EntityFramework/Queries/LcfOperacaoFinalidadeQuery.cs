/*
 * Narrows LcfOperacaoFinalidade rows by IdOperacaoFinalidade. The filter is written back into the
 * inherited Queryable, so it applies to anything later built from this instance until that
 * property is replaced.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfOperacaoFinalidadeQuery : Query<LcfOperacaoFinalidade>, ILcfOperacaoFinalidadeQuery
    {
        public LcfOperacaoFinalidadeQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfOperacaoFinalidadeQuery ByIdOperacaoFinalidade(int idOperacaoFinalidade)
        {
            Queryable = Queryable.Where(w => w.IdOperacaoFinalidade == idOperacaoFinalidade);
            return this;
        }
    }
}
