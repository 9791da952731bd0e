/*
 * Exposes StkSaldoLoteItemExterno rows through the inherited Query base and adds no filters.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class StkSaldoLoteExternoItemQuery(NeoXContext context) : Query<StkSaldoLoteItemExterno>(context), IStkSaldoLoteExternoItemQuery
{
}
