/*
 * Narrows LojaEntrada rows to one RomaneioProduto and Filial pair. It adds the filter to the
 * inherited Queryable and returns the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaEntradaQuery(TeltaRenContext context) : Query<LojaEntrada>(context), ILojaEntradaQuery
    {
        public ILojaEntradaQuery ByPk(string romaneioProduto, string filial)
        {
            // Both values must be non-empty. If either is missing, no filter is added and the
            // query stays as it was.
            if (!string.IsNullOrEmpty(romaneioProduto) && !string.IsNullOrEmpty(filial))
            {
                Queryable = Queryable.Where(x => x.RomaneioProduto.Equals(romaneioProduto) && x.Filial.Equals(filial));
            }
            return this;
        }
    }
}
