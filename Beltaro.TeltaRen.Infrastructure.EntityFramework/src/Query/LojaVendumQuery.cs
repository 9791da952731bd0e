/*
 * Narrows sales to those of one IdAtendimento, returning this so more filters can chain.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaVendumQuery : Query<LojaVendum>, ILojaVendumQuery
    {
        public LojaVendumQuery(TeltaRenContext context) : base(context)
        {

        }

        public ILojaVendumQuery ByIdAtendimento(long idAtendimento)
        {
            // There is no guard: an id of 0 is filtered like any other.
            Queryable = Queryable.Where(x => x.IdAtendimento.Equals(idAtendimento));

            return this;
        }
    }
}
