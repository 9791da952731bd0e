/*
 * Looks up an entry nature by its key, narrowing the inherited Queryable and returning this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class NaturezasEntradasQuery : Query<NaturezasEntradas>, INaturezasEntradasQuery
    {
        public NaturezasEntradasQuery(TeltaRenContext context) : base(context)
        {

        }

        public INaturezasEntradasQuery ByPrimaryKey(string natureza)
        {
            // The filter is always applied with no empty-string check, so an empty key is matched
            // literally.
            Queryable = Queryable.Where(x => x.Natureza == natureza);

            return this;
        }
    }
}
