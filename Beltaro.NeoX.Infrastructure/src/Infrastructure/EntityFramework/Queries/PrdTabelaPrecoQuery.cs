/*
 * Filters PrdTabelaPreco rows by CodTabelaPreco, wrapping the inherited Queryable in an equality
 * Where and returning this for chaining.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdTabelaPrecoQuery : Query<PrdTabelaPreco>, IPrdTabelaPrecoQuery
{
	public PrdTabelaPrecoQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdTabelaPrecoQuery ByCodTabelaPreco(string CodTabelaPreco)
	{
		Queryable = Queryable.Where(x => x.CodTabelaPreco == CodTabelaPreco);

		return this;
	}

}
