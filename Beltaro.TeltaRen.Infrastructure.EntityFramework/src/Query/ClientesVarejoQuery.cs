/*
 * Narrows ClientesVarejo rows by client code or tax number, chaining through the inherited
 * Queryable. Here a null or empty argument adds a condition that is always false. The chained
 * query then returns no rows at all, rather than every row as in the skip-on-empty filters.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ClientesVarejoQuery : Engine.Infrastructure.Query<ClientesVarejo>, IClientesVarejoQuery
    {
        public ClientesVarejoQuery(TeltaRenContext context) : base(context)
        {
        }

        public IClientesVarejoQuery ByCodigoCliente(string CodigoCliente)
        {
            if (!string.IsNullOrEmpty(CodigoCliente))
            {
                Queryable = Queryable.Where(x => x.CodigoCliente.Equals(CodigoCliente));
            }
            else
            {
                // Where(x => false) still gives a valid query, so later filters remain chainable.
                // For example, ByCodigoCliente(null) yields zero rows whatever follows.
                Queryable = Queryable.Where(x => false);
            }
            return this;
        }

        public IClientesVarejoQuery ByCpfCpnj(string CpfCgc)
        {
            if (!string.IsNullOrEmpty(CpfCgc))
            {
                Queryable = Queryable.Where(x => x.CodigoCliente.Equals(CpfCgc));
            }
            else
            {
                Queryable = Queryable.Where(x => false);
            }

            return this;
        }

        public IClientesVarejoQuery ByCpfCpnjWhere(string CpfCgc)
        {
            if (!string.IsNullOrEmpty(CpfCgc))
            {
                // Matches the CpfCgc column itself. The else branch keeps this class's rule that
                // missing input returns nothing.
                Queryable = Queryable.Where(x => x.CpfCgc.Equals(CpfCgc));
            }
            else
            {
                Queryable = Queryable.Where(x => false);
            }

            return this;
        }

    }
}
