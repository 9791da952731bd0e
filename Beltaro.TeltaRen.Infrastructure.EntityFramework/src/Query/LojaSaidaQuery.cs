/*
 * Narrows LojaSaida rows to one RomaneioProduto and Filial pair. It adds the filter to the
 * inherited Queryable and returns the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaSaidaQuery(TeltaRenContext context) : Query<LojaSaida>(context), ILojaSaidaQuery
    {
        public ILojaSaidaQuery ByPk(string romaneioProduto, string filial)
        {
            // If either value is null or empty, the query is returned unchanged.
            if (!string.IsNullOrEmpty(romaneioProduto) && !string.IsNullOrEmpty(filial))
            {
                Queryable = Queryable.Where(x => x.RomaneioProduto.Equals(romaneioProduto) && x.Filial.Equals(filial));
            }
            return this;
        }
    }
}
