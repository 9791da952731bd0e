/*
 * Filters LcfCodEspecificadorSt rows by CodCest or by IdCest. Each call stacks one Where on the
 * inherited Queryable and returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfCodEspecificadorStQuery : Query<LcfCodEspecificadorSt>, ILcfCodEspecificadorStQuery
    {
        public LcfCodEspecificadorStQuery(NeoXContext context) : base(context)
        {
        }
        public ILcfCodEspecificadorStQuery ByCod(string codCest)
        {
            Queryable = Queryable.Where(c => c.CodCest == codCest);
            return this;
        }

        public ILcfCodEspecificadorStQuery ByIdCest(int? idCest)
        {
            // The parameter is nullable and is compared as given, so null asks for rows with a
            // null IdCest rather than leaving the query unfiltered.
            Queryable = Queryable.Where(c =>  c.IdCest == idCest);
            return this;
        }

    }
}
