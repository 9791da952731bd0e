using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Reads from TeltaRenEstoqueContext, not TeltaRenContext, so it cannot be combined in one
    /// query with the other store queries.
    /// </summary>
    public class LojasVarejoInventarioQuery : Query<LojasVarejoInventario>, ILojasVarejoInventarioQuery
    {
        public LojasVarejoInventarioQuery(TeltaRenEstoqueContext context) : base(context)
        {

        }

        public ILojasVarejoInventarioQuery ByFilial(string filial)
        {
            // An empty or null branch leaves the query unfiltered and returns every inventory row.
            if (!string.IsNullOrEmpty(filial))
                this.Queryable = this.Queryable.Where(x => x.Filial.Equals(filial));

            return this;
        }
    }
}
