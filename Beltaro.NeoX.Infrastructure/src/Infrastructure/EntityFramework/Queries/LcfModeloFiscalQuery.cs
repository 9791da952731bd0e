/*
 * Filters LcfModeloFiscal rows by exact CodModeloFiscal. The method replaces the inherited
 * Queryable with the filtered one and returns this, so the filter stays on this instance for later
 * calls.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfModeloFiscalQuery : Query<LcfModeloFiscal>, ILcfModeloFiscalQuery
    {
        public LcfModeloFiscalQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfModeloFiscalQuery ByCodModeloFiscal(string codModeloFiscal)
        {
            Queryable = Queryable.Where(w => w.CodModeloFiscal == codModeloFiscal);
            return this;
        }
    }
}
