/*
 * Selects ContagemItem rows of one count whose product and colour pair appears in lists the caller
 * supplies. It narrows the inherited Queryable and returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ContagemItemQuery : Engine.Infrastructure.Query<ContagemItem>, IContagemItemQuery
    {
        public ContagemItemQuery(TeltaRenEstoqueContext context) : base(context)
        {
        }

        /// <summary>
        /// The two lists are parallel: each product is matched with the colour at the same index,
        /// as a pair.
        /// </summary>
        public IContagemItemQuery ByChavePrimariaList(
            string nomeContagem,
            IList<string> produtos,
            IList<string> coresProduto)
        {
            // Both lists must be non-null because Any() is called on them. An empty list or name
            // leaves the query unfiltered.
            if (!string.IsNullOrEmpty(nomeContagem) &&
                produtos.Any() && coresProduto.Any())
            {
                // Zip stops at the shorter list. For example, products A, B, C with colours 1, 2
                // give only "A|1" and "B|2".
                var pares = produtos.Zip(coresProduto, (produto, cor) => produto + "|" + cor).ToList();
                Queryable = Queryable.Where(x =>
                    x.NomeContagem.Equals(nomeContagem) &&
                    pares.Contains(x.Produto.Trim() + "|" + x.CorProduto.Trim()));
            }

            return this;
        }
    }
}
