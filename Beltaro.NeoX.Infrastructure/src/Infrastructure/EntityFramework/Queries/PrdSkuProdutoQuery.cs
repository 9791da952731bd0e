/*
 * Filters PrdSkuProduto rows by CodSku, narrowing the inherited Queryable and returning this for
 * chaining.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdSkuProdutoQuery : Query<PrdSkuProduto>, IPrdSkuProdutoQuery
{
	public PrdSkuProdutoQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdSkuProdutoQuery ByCodSku(string codSku)
	{

		// Equals between two strings becomes a plain SQL equality test in the translated query.
		Queryable = Queryable.Where(x => x.CodSku.Equals(codSku));

		return this;
	}
}
