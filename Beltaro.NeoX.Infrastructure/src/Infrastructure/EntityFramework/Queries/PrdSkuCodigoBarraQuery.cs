using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

/// <summary>
/// Query over barcodes. Chained filters add to the same Queryable until AsQueryable hands it back
/// and resets it.
/// </summary>
public class PrdSkuCodigoBarraQuery : Query<PrdSkuCodigoBarra>, IPrdSkuCodigoBarraQuery
{
	public PrdSkuCodigoBarraQuery(NeoXContext context) : base(context)
	{
	}

	public IPrdSkuCodigoBarraQuery ByCodBarras(string codBarras)
	{

		// Equals is translated to SQL equality. It is not a .NET ordinal compare, so case and
		// trailing-space rules follow the column collation.
		Queryable = Queryable.Where(x => x.CodigoBarra.Equals(codBarras));

		return this;
	}

}
