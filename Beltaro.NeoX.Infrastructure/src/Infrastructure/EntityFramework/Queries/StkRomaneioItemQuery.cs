/*
 * Filters StkRomaneioItem rows by parent IdStkRomaneio or by a set of item ids. Each call narrows
 * the inherited Queryable and returns this.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class StkRomaneioItemQuery : Query<StkRomaneioItem>, IStkRomaneioItemQuery
{
	public StkRomaneioItemQuery(NeoXContext context) : base(context)
	{
	}

	public IStkRomaneioItemQuery ByIdStkRomaneio(long idStkRomaneio)
	{
		Queryable = Queryable.Where(w => w.IdStkRomaneio == idStkRomaneio);

		return this;
	}

	public IStkRomaneioItemQuery ByIdStkRomaneioItemList(IEnumerable<long> idsRomaneioItem)
	{
		// Contains becomes an IN list that is read when the query runs, so an empty set returns no
		// rows.
		Queryable = Queryable.Where(w => idsRomaneioItem.Contains(w.IdStkRomaneioItem));

		return this;
	}

}
