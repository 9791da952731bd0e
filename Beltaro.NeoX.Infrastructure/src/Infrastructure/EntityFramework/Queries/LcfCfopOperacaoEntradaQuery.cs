/*
 * Narrows LcfCfopOperacaoEntrada rows by the CodCfop of their related IdCfopNavigation record and
 * returns this for further chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfCfopOperacaoEntradaQuery : Query<LcfCfopOperacaoEntrada>, ILcfCfopOperacaoEntradasQuery
    {
        public LcfCfopOperacaoEntradaQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfCfopOperacaoEntradasQuery ByCodCfop(string cfopSaida)
        {
            // The filter reaches through the navigation, so the code is compared on the related
            // row, not on a column of this entity.
            Queryable = Queryable.Where(w => w.IdCfopNavigation.CodCfop == cfopSaida);
            return this;
        }
    }
}
