/*
 * Builds filtered GeoMunicipio queries. Each By method adds a Where to the inherited Queryable and
 * returns this, so chained calls combine as AND, and nothing runs until the query is enumerated.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class GeoMunicipioQuery : Query<GeoMunicipio>, IGeoMunicipioQuery
    {
        public GeoMunicipioQuery(NeoXContext context) : base(context)
        {
        }

        public IGeoMunicipioQuery ByDescMunicipio(string descMunicipio)
        {
            Queryable = Queryable.Where(w => w.DescMunicipio == descMunicipio);
            return this;
        }

        public IGeoMunicipioQuery ByIdUf(short idUf)
        {
            Queryable = Queryable.Where(w => w.IdUf == idUf);
            return this;
        }      
    }
}
