/*
 * Filters PrdItemFiscalSku rows by IdItemFiscal or by IdBeltaro. Each method wraps the inherited
 * Queryable in another Where and returns this, so chained calls combine with AND.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class PrdItemFiscalSkuQuery : Query<PrdItemFiscalSku>, IPrdItemFiscalSkuQuery
{
	public PrdItemFiscalSkuQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdItemFiscalSkuQuery ByIdItemFiscal(int idItemFiscal)
	{
		Queryable = Queryable.Where(w => w.IdItemFiscal == idItemFiscal);

		return this;
	}

	public IPrdItemFiscalSkuQuery ByIdBeltaro(int idBeltaro)
	{
		Queryable = Queryable.Where(w => w.IdBeltaro == idBeltaro);

		return this;
	}
}
