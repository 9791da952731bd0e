/*
 * Exposes the inherited query over PrdSkuEpc rows with no extra filters.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdSkuEpcQuery : Query<PrdSkuEpc>, IPrdSkuEpcQuery
{
	public PrdSkuEpcQuery(NeoXContext context) : base(context)
	{
	}
}
