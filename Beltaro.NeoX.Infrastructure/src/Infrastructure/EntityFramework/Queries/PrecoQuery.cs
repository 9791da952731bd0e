/*
 * Builds queries over PrdSkuPreco rows. They can be filtered by IdLoja and IdSku, and
 * WithCodigoBarras eager-loads each price's SKU with its barcodes. Calls chain on the same
 * instance and can come in any order before the query runs.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
	public class PrecoQuery : Query<PrdSkuPreco>, IPrecoQuery
    {
		public PrecoQuery(NeoXContext context) : base(context)
		{
		}

		public IPrecoQuery WithCodigoBarras()
		{
			// The second Include loads the SKU navigation and its PrdSkuCodigoBarras collection in
			// the same query.
			Queryable = Queryable.Include(i => i.IdSkuNavigation)
				.Include(i => i.IdSkuNavigation.PrdSkuCodigoBarras);

			return this;
		}

		public IPrecoQuery ByIdLoja(int idLoja)
        {
			Queryable = Queryable.Where(w => w.IdLoja == idLoja);

			return this;
		}
		public IPrecoQuery BySku(int sku)
        {
			Queryable = Queryable.Where(w => w.IdSku == sku);

			return this;
		}
    }
}
