/*
 * Filters PrdItemFiscal rows by CodItemFiscal. ByCodItemFiscal wraps the inherited Queryable in an
 * equality Where and returns the same instance, so more filters can chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdItemFiscalQuery : Query<PrdItemFiscal>, IPrdItemFiscalQuery
{
	public PrdItemFiscalQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdItemFiscalQuery ByCodItemFiscal(string codItemFiscal)
	{
		Queryable = Queryable.Where(w => w.CodItemFiscal == codItemFiscal);

		return this;
	}
}
