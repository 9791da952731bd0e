/*
 * Looks up parameter rows by name, narrowing the inherited Queryable and returning this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ParametrosQuery : Query<Parametros>, IParametrosQuery
    {
        public ParametrosQuery(TeltaRenContext context) : base(context)
        {

        }

        public IParametrosQuery ByParametro(string parametro)
        {
            // Always filters; there is no empty check, so an empty name is compared as is.
            Queryable = Queryable.Where(x => x.Parametro == parametro);

            return this;
        }
    }
}
