/*
 * Filters store entry/exit types by type code, chaining on the inherited Queryable.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaTipoEntradaSaidaQuery : Query<LojaTiposEntradaSaidas>, ILojaTipoEntradaSaidaQuery
    {
        public LojaTipoEntradaSaidaQuery(TeltaRenContext context) : base(context)
        {

        }

        public ILojaTipoEntradaSaidaQuery ByTipoEntradaSaida(string tipoEntradaSaida)
        {
            // Unlike the store-terminal query, a null or empty code adds no filter, so every row
            // stays in the result.
            if (!string.IsNullOrEmpty(tipoEntradaSaida))
                this.Queryable = this.Queryable.Where(x => x.TipoEntradaSaida.Equals(tipoEntradaSaida));

            return this;
        }
    }
}
