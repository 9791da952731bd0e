/*
 * Looks up, creates and updates TcsAtributo rows through the context kept in _Context rather than
 * the inherited Queryable. The lookups differ in trimming and tracking. FilterTcsAtributo and
 * FilterTcsAtributos return untracked projections, while FilterTcsAtributoByIdDefinicao and
 * FilterTcsAtributoByDicionary work on tracked entities. The create and update methods save before
 * they return.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
	public class ProdutoTcsAtributoQuery : Query<TcsAtributo>, IProdutoTcsAtributoQuery
	{
		private NeoXContext _Context;

		public ProdutoTcsAtributoQuery(NeoXContext context) : base(context)
		{
			_Context = context;
		}

		public async Task<List<TcsAtributo>> FilterTcsAtributo(List<string> CodigoAtributo)
		{
			// Only the stored code is trimmed: a stored " A " matches an input "A", but an input "
			// A" matches nothing. The list becomes an IN test, so an empty list gives an empty
			// result.
			return await _Context.TcsAtributos
				.AsNoTracking()
				.Where(a => CodigoAtributo.Contains(a.CodAtributo.Trim()))
				.Select(x => new TcsAtributo()
				{
					IdAtributo = x.IdAtributo,
					IdAtributoDefinicao = x.IdAtributoDefinicao,
					CodAtributo = x.CodAtributo,
					DescAtributo = x.DescAtributo,
					DescAtributoResumido = x.DescAtributoResumido,
					IdAtributoSuperior = x.IdAtributoSuperior,
					IdBeltaro = x.IdBeltaro,
				}
				).ToListAsync();
		}

		public async Task<List<TcsAtributo>> FilterTcsAtributos(List<TcsAtributo> tcsAtributos)
		{
			var resultList = new List<TcsAtributo>();

			// Runs one query per input item, matching IdAtributoDefinicao and CodAtributo exactly,
			// without trimming. Results are appended in input order, so a repeated input item
			// repeats its rows.
			foreach (var item in tcsAtributos)
			{
				// TcsAtributoDefinicao is copied into the projection, so each result carries its
				// related definition.
				var tcsAtributo = await _Context.TcsAtributos
				.Include(x => x.TcsAtributoDefinicao)
				.AsNoTracking()
				.Where(a => a.CodAtributo == item.CodAtributo && a.IdAtributoDefinicao == item.IdAtributoDefinicao)
				.Select(x => new TcsAtributo()
				{
					IdAtributo = x.IdAtributo,
					IdAtributoDefinicao = x.IdAtributoDefinicao,
					CodAtributo = x.CodAtributo,
					DescAtributo = x.DescAtributo,
					DescAtributoResumido = x.DescAtributoResumido,
					IdAtributoSuperior = x.IdAtributoSuperior,
					IdBeltaro = x.IdBeltaro,
					TcsAtributoDefinicao = x.TcsAtributoDefinicao,
				}
				).ToListAsync();

				resultList.AddRange(tcsAtributo);
			};

			return resultList;
		}

		/// <summary>
		/// Returns the first match or null. A null idAtributoSuperior compares as IS NULL in the
		/// translated query, so only top-level attributes match.
		/// </summary>
		public async Task<TcsAtributo> FilterTcsAtributoByIdDefinicao(string codAtributo, int idAtributoDefinicao, int idBeltaro, int? idAtributoSuperior)
		{
			// Both sides are trimmed here. The entity is tracked, so it can be edited and passed
			// to UpdateAtributo.
			return await _Context.TcsAtributos.FirstOrDefaultAsync(x
					=> x.CodAtributo.Trim() == codAtributo.Trim() && x.IdAtributoDefinicao == idAtributoDefinicao && x.IdBeltaro == idBeltaro
					&& x.IdAtributoSuperior == idAtributoSuperior);
		}

		/// <summary>
		/// Ids and codes are matched as pairs. For {1:"A", 2:"B"}, the rows (1,"A") and (2,"B")
		/// match, and (1,"B") does not.
		/// </summary>
		public IQueryable<TcsAtributo> FilterTcsAtributoByDicionary(Dictionary<int, string> atributoDicionario)
        {
			var atributosList = atributoDicionario.Select(kvp => new { kvp.Key, kvp.Value }).ToList();
			var ids = atributosList.Select(kvp => kvp.Key).Distinct().ToList();
			// Each pair becomes a string such as "1|A". The query builds the same form from the
			// row's id and untrimmed code, and the ids test narrows by the numeric column first.
			var pares = atributosList.Select(kvp => kvp.Key + "|" + kvp.Value).Distinct().ToList();

			var tcsAtributo = _Context.TcsAtributos
				.Where(a => ids.Contains(a.IdAtributoDefinicao) && pares.Contains(a.IdAtributoDefinicao.ToString() + "|" + a.CodAtributo));
				
			// The query is deferred and runs only when the caller enumerates it.
			return tcsAtributo.AsQueryable();
        }

		public async Task<TcsAtributo> CreateAtributo(TcsAtributo addTcsAtributo)
		{
			await _Context.TcsAtributos.AddAsync(addTcsAtributo);
			await _Context.SaveChangesAsync();

			return addTcsAtributo;
		}

		public async Task<List<TcsAtributo>> CreateAtributoByList(List<TcsAtributo> tcsAtributos)
		{
			// All items are added, then saved with a single SaveChangesAsync call, and the same
			// list is returned.
			await _Context.TcsAtributos.AddRangeAsync(tcsAtributos);
			await _Context.SaveChangesAsync();


			return tcsAtributos;
		}

		public async Task UpdateAtributo(TcsAtributo updateTcsAtributo)
		{
			// Update marks every property as modified, so all columns are written from the given
			// instance.
			_Context.TcsAtributos.Update(updateTcsAtributo);
			await _Context.SaveChangesAsync();
		}
	}
}
