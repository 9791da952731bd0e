/*
 * Filters EstoqueProduto rows by product, colour and branch on the inherited Queryable, returning
 * the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class EstoqueProdutoQueryQuery : Engine.Infrastructure.Query<EstoqueProduto>, IEstoqueProdutoQuery
    {
        public EstoqueProdutoQueryQuery(TeltaRenContext context) : base(context)
        {
        }


        public IEstoqueProdutoQuery GetByProduto(string produto, string corProduto, string filial)
        {
            // The filter is all or nothing. If any one of the three values is null or empty, no
            // condition is added and every row stays. For example, a blank filial also drops the
            // product and colour conditions.
            if (!string.IsNullOrEmpty(produto) && !string.IsNullOrEmpty(corProduto) && !string.IsNullOrEmpty(filial))
            {
                Queryable = Queryable.Where(w =>
                    w.Produto == produto &&
                    w.CorProduto == corProduto &&
                    w.Filial == filial);
            }

            return this;
        }
    }
}
