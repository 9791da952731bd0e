/*
 * Filters retail stores by branch code and by branch name, each call narrowing the inherited
 * Queryable and returning this, so both can chain into one AND condition.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojasVarejoQuery : Query<LojasVarejo>, ILojasVarejoQuery
    {
        public LojasVarejoQuery(TeltaRenContext context) : base(context)
        {

        }
        public ILojasVarejoQuery ByCodigoFilial(string codigoFilial)
        {
            // Null or empty values add no filter here, so an absent code returns every store
            // rather than none.
            if (!string.IsNullOrEmpty(codigoFilial))
                this.Queryable = this.Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial));

            return this;
        }

        public ILojasVarejoQuery ByFilial(string filial)
        {
            if (!string.IsNullOrEmpty(filial))
                this.Queryable = this.Queryable.Where(x => x.Filial.Equals(filial));

            return this;
        }

    }
}
