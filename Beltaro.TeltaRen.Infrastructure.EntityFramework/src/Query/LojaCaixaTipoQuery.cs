/*
 * Narrows LojaCaixaTipo rows to one TipoLancamentoCaixa value. It adds a Where clause to the
 * inherited Queryable and returns the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaCaixaTipoQuery(TeltaRenContext context) : Query<LojaCaixaTipo>(context), ILojaCaixaTipoQuery
    {
        public ILojaCaixaTipoQuery ByTipoLancamentoCaixa(string TipoLancamentoCaixa)
        {
            // There is no empty check, so a null or empty argument still adds the comparison.
            Queryable = Queryable.Where(x => x.TipoLancamentoCaixa == TipoLancamentoCaixa);
            return this;
        }
    }
}
