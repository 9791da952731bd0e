using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

/// <summary>
/// Every filter here is AND-combined with any filter already applied.
/// </summary>
public class StkSaldoLoteExternoQuery(NeoXContext context) : Query<StkSaldoLoteExterno>(context), IStkSaldoLoteExternoQuery
{
    public IStkSaldoLoteExternoQuery GetStkSaldoLoteExterno(int idBeltaro, int idLoja, long idLoteExterno)
    {
        // All three keys must match, so a lot id only identifies a row within one IdBeltaro and
        // IdLoja.
        Queryable = Queryable.Where(e => e.IdBeltaro == idBeltaro && e.IdLoja == idLoja && e.IdStkSaldoLoteExterno == idLoteExterno);

        return this;
    }
}
