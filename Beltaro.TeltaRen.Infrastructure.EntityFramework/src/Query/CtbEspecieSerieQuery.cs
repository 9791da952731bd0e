/*
 * Filters CtbEspecieSerie rows by NumeroModeloFiscal on the inherited Queryable and returns the
 * same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CtbEspecieSerieQuery : Engine.Infrastructure.Query<CtbEspecieSerie>, ICtbEspecieSerieQuery
    {
        public CtbEspecieSerieQuery(TeltaRenContext context) : base(context)
        {
        }
        public ICtbEspecieSerieQuery GetByNumeroModeloFiscal(string numeroModeloFiscal)
        {
            // The condition is added unconditionally, so a null or empty argument still narrows
            // the query rather than being ignored.
            Queryable = Queryable.Where(w => w.NumeroModeloFiscal == numeroModeloFiscal);

            return this;
        }
    }
}
