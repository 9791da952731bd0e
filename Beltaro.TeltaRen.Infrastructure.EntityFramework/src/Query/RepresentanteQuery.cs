/*
 * Chainable exact-match filters over Representante by DescricaoRepresentante, CodRepresentante,
 * Clifor or CgcCpf. Each non-empty argument adds one Where to the inherited Queryable, so a row
 * must satisfy every filter applied.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class RepresentanteQuery : Query<Representante>, IRepresentanteQuery
    {
        public RepresentanteQuery(TeltaRenContext context) : base(context)
        {
        }

        public IRepresentanteQuery ByRepresentante(string representante)
        {
            // In every method here, a null or empty argument leaves the query unchanged, so an
            // omitted criterion widens the result rather than emptying it.
            if (!string.IsNullOrEmpty(representante))
            {
                Queryable = Queryable.Where(x => x.DescricaoRepresentante.Equals(representante));
            }
            return this;
        }

        public IRepresentanteQuery ByCodRepresentante(string codRepresentante)
        {
            if (!string.IsNullOrEmpty(codRepresentante))
            {
                // string.Equals is translated to SQL equality, so case sensitivity follows the
                // column's collation, not .NET rules.
                Queryable = Queryable.Where(x => x.CodRepresentante.Equals(codRepresentante));
            }
            return this;
        }

        public IRepresentanteQuery ByCliFor(string cliFor)
        {
            if (!string.IsNullOrEmpty(cliFor))
            {
                Queryable = Queryable.Where(x => x.Clifor.Equals(cliFor));
            }
            return this;
        }

        public IRepresentanteQuery ByCgcCpf(string cgcCpf)
        {
            if (!string.IsNullOrEmpty(cgcCpf))
            {
                Queryable = Queryable.Where(x => x.CgcCpf.Equals(cgcCpf));
            }
            return this;
        }
    }
}
