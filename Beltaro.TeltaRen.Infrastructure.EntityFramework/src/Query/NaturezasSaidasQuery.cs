/*
 * Looks up an exit nature by its key, narrowing the inherited Queryable and returning this for
 * chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class NaturezasSaidasQuery : Query<NaturezasSaidas>, INaturezasSaidasQuery
    {
        public NaturezasSaidasQuery(TeltaRenContext context) : base(context)
        {

        }

        public INaturezasSaidasQuery ByPrimaryKey(string NaturezaSaida)
        {
            // Applied with no guard; x.NaturezaSaida is the column, and the bare name is the
            // argument.
            Queryable = Queryable.Where(x => x.NaturezaSaida == NaturezaSaida);

            return this;
        }
    }
}
