/*
 * Looks up SerieNf by its Serie code and loads the EspecieSerieNav navigation in the same query.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class SerieNfQuery : Query<SerieNf>, ISerieNfQuery
    {
        public SerieNfQuery(TeltaRenContext context) : base(context)
        {
        }

        public ISerieNfQuery BySerieNfWithEspecieSerie(string serieNf)
        {
            // Whitespace-only input counts as missing here. In that case neither the filter nor
            // the Include is applied, so EspecieSerieNav is not eagerly loaded.
            if (!string.IsNullOrWhiteSpace(serieNf))
            {
                Queryable = Queryable
                            .Include(i => i.EspecieSerieNav)
                            .Where(w => w.Serie == serieNf);
            }
            return this;
        }
    }
}
