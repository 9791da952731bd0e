/*
 * Narrows a queryable set of card administrator records by administrator code. It replaces the
 * inherited Queryable in place and returns the same object, so further filters chain onto it.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class AdministradoraCartaoQuery : Query<AdministradorasCartao>, IAdministradoraCartaoQuery
    {
        public AdministradoraCartaoQuery(TeltaRenContext context) : base(context)
        {
        }

        public IAdministradoraCartaoQuery ByAdministradoraCartao(string codAdministradora)
        {
            // A null or empty code leaves the query unfiltered, so the call changes nothing.
            if (!string.IsNullOrEmpty(codAdministradora))
                Queryable = Queryable.Where(x => x.CodigoAdministradora.Equals(codAdministradora));

            return this;
        }
    }
}
