/*
 * Filters MvdDocumentoSequencialMelravia queries to a set of ids and returns the same query object
 * for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class MvdDocumentoSequencialMelraviaQuery : Query<MvdDocumentoSequencialMelravia>, IMvdDocumentoSequencialMelraviaQuery
{
	public MvdDocumentoSequencialMelraviaQuery(NeoXContext context) : base(context)
	{
	}

	public IMvdDocumentoSequencialMelraviaQuery ByIdDocumentoSequencialMelraviaList(IEnumerable<int> idDocumentoSequencialMelravia)
	{
		// The id collection becomes an IN filter, so an empty collection matches no rows.
		Queryable = Queryable.Where(w => idDocumentoSequencialMelravia.Contains(w.IdDocumentoSequencialMelravia));

		return this;
	}
}
