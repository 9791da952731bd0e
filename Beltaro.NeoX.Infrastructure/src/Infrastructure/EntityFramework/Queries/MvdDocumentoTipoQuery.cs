/*
 * Restricts MvdDocumentoTipo queries to one document type id by adding a Where to the inherited
 * Queryable, then returns itself so more filters or execution can follow.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class MvdDocumentoTipoQuery : Query<MvdDocumentoTipo>, IMvdDocumentoTipoQuery
{
	public MvdDocumentoTipoQuery(NeoXContext context) : base(context)
	{
	}

	public IMvdDocumentoTipoQuery ByIdDocumentoTipo(int idDocumentoTipo)
	{
		Queryable = Queryable.Where(w => w.IdDocumentoTipo == idDocumentoTipo);

		return this;
	}
}
