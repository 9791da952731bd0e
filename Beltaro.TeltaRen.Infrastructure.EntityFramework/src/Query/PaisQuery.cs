/*
 * Filters countries by description or by country code, each call narrowing the inherited Queryable
 * and returning this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class PaisQuery : Query<Pais>, IPaisQuery
    {
        public PaisQuery(TeltaRenContext context) : base(context)
        {

        }
        public IPaisQuery ByDescricao(string descricao)
        {
            // Neither method guards its argument, so both always filter, and chaining them
            // requires both values to match the same row.
            Queryable = Queryable.Where(x => x.DescricaoPais == descricao);

            return this;
        }

        public IPaisQuery ByCodPais(string codPais)
        {
            Queryable = Queryable.Where(x => x.CodPais == codPais);

            return this;
        }
    }
}
