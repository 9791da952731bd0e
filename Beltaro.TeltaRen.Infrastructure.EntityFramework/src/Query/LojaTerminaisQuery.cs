/*
 * Narrows a store-terminal query by store code, alone or together with a terminal, by replacing
 * the inherited Queryable with a filtered one and returning the same object so calls chain. An
 * empty store code makes the query match nothing.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaTerminaisQuery : Query<LojaTerminai>, ILojaTerminaisQuery
    {
        public LojaTerminaisQuery(TeltaRenContext context) : base(context)
        {

        }

        public ILojaTerminaisQuery ByCodigoLoja(string codigoLoja)
        {
            // A null or empty code yields no rows rather than every terminal.
            if (!string.IsNullOrEmpty(codigoLoja))
                this.Queryable = this.Queryable.Where(x => x.CodigoFilial.Equals(codigoLoja));
            else
                this.Queryable = this.Queryable.Where(x => false);

            return this;
        }

        public ILojaTerminaisQuery ByCodigoLojaAndTerminal(string codigoLoja, string terminal)
        {
            // Only codigoLoja is checked here; terminal is compared as passed.
            if (!string.IsNullOrEmpty(codigoLoja))
                this.Queryable = this.Queryable.Where(x => x.CodigoFilial.Equals(codigoLoja) && x.Terminal.Equals(terminal));
            else
                this.Queryable = this.Queryable.Where(x => false);

            return this;
        }
    }
}
