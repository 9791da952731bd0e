/*
 * Narrows CtbLxImpostoTipo rows by tax id or by a set of technical names. Conditions are stacked
 * on the inherited Queryable, and each method returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CtbLxImpostoTipoQuery : Engine.Infrastructure.Query<CtbLxImpostoTipo>, ICtbLxImpostoTipoQuery
    {
        public CtbLxImpostoTipoQuery(TeltaRenContext context) : base(context)
        {
        }

        public ICtbLxImpostoTipoQuery ByIdImposto(byte idImposto)
        {
            // Zero means no id was given, so ByIdImposto(0) keeps all rows.
            if (idImposto != 0)
            {
                Queryable = Queryable.Where(x => x.IdImposto.Equals(idImposto));
            }

            return this;
        }

        public ICtbLxImpostoTipoQuery ByNomeTecnicoList(List<string> nomeTecnico)
        {
            // Only null skips the filter. An empty list keeps the Contains condition, which then
            // matches no row.
            if (nomeTecnico != null)
            {
                Queryable = Queryable.Where(x => nomeTecnico.Contains(x.NomeTecnico));
            }

            return this;
        }
    }
}
