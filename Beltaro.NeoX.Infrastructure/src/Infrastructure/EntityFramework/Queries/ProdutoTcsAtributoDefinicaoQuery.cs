/*
 * Reads and writes TcsAtributoDefinicao rows directly through the context kept in _Context, apart
 * from the inherited Queryable. Reads come back untracked and only partly filled, and each write
 * is saved at once.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
	public class ProdutoTcsAtributoDefinicaoQuery : Query<TcsAtributoDefinicao>, IProdutoTcsAtributoDefinicaoQuery
	{
		private readonly NeoXContext _Context;

		public ProdutoTcsAtributoDefinicaoQuery(NeoXContext context) : base(context)
		{
			_Context = context;
		}

		public IQueryable<TcsAtributoDefinicao> GetAllTcsAtributoDefinicao()
		{
			// Only the three listed fields are filled and other properties keep their defaults.
			// Nothing returned is tracked by the context.
			return _Context.TcsAtributoDefinicaos
				.AsNoTracking()
				.Select(x => new TcsAtributoDefinicao
				{
					IdAtributoDefinicao = x.IdAtributoDefinicao,
					IdAtributoDefinicaoSuperior = x.IdAtributoDefinicaoSuperior,
					DescAtributoDefinicao = x.DescAtributoDefinicao
				});
		}

		public async Task<TcsAtributoDefinicao> CreateAtributoDefinicao(TcsAtributoDefinicao addTcsAtributoDefinicao)
		{
			// SaveChangesAsync runs right after the add, so the row is written within this call,
			// and the same instance is returned.
			await _Context.TcsAtributoDefinicaos.AddAsync(addTcsAtributoDefinicao);
			await _Context.SaveChangesAsync();

			return addTcsAtributoDefinicao;
		}
		
		public async Task UpdateAtributoDefinicao(TcsAtributoDefinicao updateTcsAtributoDefinicao)
		{
			// Update marks every property as modified, so an instance taken from
			// GetAllTcsAtributoDefinicao would write defaults into the columns it lacks.
			_Context.TcsAtributoDefinicaos.Update(updateTcsAtributoDefinicao);

			await _Context.SaveChangesAsync();

		}

	
	}
}
