/*
 * Exposes the inherited query over PrdArtigo rows with no extra filters.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
	public class ProdutosQuery : Query<PrdArtigo>, IProdutosQuery
	{
		public ProdutosQuery(NeoXContext context) : base(context)
		{

		}
	}
}
