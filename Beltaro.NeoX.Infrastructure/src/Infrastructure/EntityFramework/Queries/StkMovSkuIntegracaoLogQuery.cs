/*
 * Filters StkMovSkuIntegracaoLog rows by IdStkRomaneio, narrowing the inherited Queryable and
 * returning this so that calls chain.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class StkMovSkuIntegracaoLogQuery : Query<StkMovSkuIntegracaoLog>, IStkMovSkuIntegracaoLogQuery
{
	public StkMovSkuIntegracaoLogQuery(NeoXContext context) : base(context)
	{
	}

	public IStkMovSkuIntegracaoLogQuery ByIdStkRomaneio(long idStkRomaneio)
	{
		Queryable = Queryable.Where(w => w.IdStkRomaneio == idStkRomaneio);

		return this;
	}
}
