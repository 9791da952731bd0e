/*
 * Filters CmDataFechamento rows by branch through the inherited Queryable, and returns the same
 * instance so further conditions can be chained.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CmDataFechamentoQuery : Engine.Infrastructure.Query<CmDataFechamento>, ICmDataFechamentoQuery
    {
        public CmDataFechamentoQuery(TeltaRenContext context) : base(context)
        {
        }

        public ICmDataFechamentoQuery GetByFilial(string filial)
        {
            // IsNullOrWhiteSpace means a blank value such as "  " also leaves the query
            // unfiltered, not only null or empty.
            if (!string.IsNullOrWhiteSpace(filial))
            {
                Queryable = Queryable.Where(w => w.Filial == filial);
            }

            return this;
        }
    }
}
