/*
 * Filters Transportadora by Transportadora1 or Cgc. Unlike the other query classes, an empty
 * argument does not skip the filter but makes the whole query return no rows.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class TransportadoraQuery : Query<Transportadora>, ITransportadoraQuery
    {
        public TransportadoraQuery(TeltaRenContext context) : base(context)
        {
        }

        public ITransportadoraQuery ByTransportadora(string transportadora1)
        {
            if (!string.IsNullOrEmpty(transportadora1))
            {
                Queryable = Queryable.Where(x => x.Transportadora1.Equals(transportadora1));
            } 
            else
            {
                // Where(x => false) adds a condition no row meets, so ByTransportadora("") yields
                // an empty result even when chained with other filters.
                Queryable = Queryable.Where(x => false);
            }
            return this;
        }

        public ITransportadoraQuery ByCnpj(string cnpj)
        {
            if (!string.IsNullOrEmpty(cnpj))
            {
                // The cnpj argument is matched against the Cgc column by exact equality.
                Queryable = Queryable.Where(x => x.Cgc.Equals(cnpj));
            }
            else
            {
                // As in ByTransportadora, a null or empty cnpj forces an empty result.
                Queryable = Queryable.Where(x => false);
            }
            return this;
        }
    }
}
