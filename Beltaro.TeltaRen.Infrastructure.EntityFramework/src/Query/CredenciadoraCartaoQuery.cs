/*
 * Filters CredenciadoraCartao rows by the CnpjCredenciadora column, narrowing the inherited
 * Queryable and returning the same instance. A null or empty value leaves the query unchanged.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CredenciadoraCartaoQuery : Engine.Infrastructure.Query<CredenciadoraCartao>,
        ICredenciadoraCartaoQuery
    {
        public CredenciadoraCartaoQuery(TeltaRenContext context) : base(context)
        {
        }

        public ICredenciadoraCartaoQuery ByCodCredenciadora(string Cnpj)
        {
            if (!string.IsNullOrEmpty(Cnpj))
            {
                Queryable = Queryable.Where(x => x.CnpjCredenciadora.Equals(Cnpj));
            }

            return this;
        }
    }
}
