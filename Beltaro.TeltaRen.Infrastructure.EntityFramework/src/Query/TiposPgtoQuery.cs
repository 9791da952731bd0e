/*
 * Filters TiposPgto by an exact TipoPgto value and returns this, so further filters can be
 * chained.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query;

public class TiposPgtoQuery : Query<TiposPgto>, ITiposPgtoQuery
{
    public TiposPgtoQuery(TeltaRenContext context) : base(context)
    {
    }

    public ITiposPgtoQuery ByTiposPgto(string tipoPgto)
    {
        // A null or empty value adds no filter, so all rows stay in the query.
        if (!string.IsNullOrEmpty(tipoPgto))
        {
            Queryable = Queryable.Where(x => x.TipoPgto.Equals(tipoPgto));
        }
        return this;
    }
}
