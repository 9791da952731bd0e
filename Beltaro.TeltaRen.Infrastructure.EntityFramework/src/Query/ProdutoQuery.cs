/*
 * Filters products by id, by description substring, or by product code ignoring hyphens,
 * optionally loading barcodes; each call narrows the inherited Queryable and returns this. Null or
 * empty arguments add no filter.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ProdutoQuery : Query<Produto>, IProdutoQuery
    {
        public ProdutoQuery(TeltaRenContext context) : base(context)
        {
        }

        public IProdutoQuery ById(int? id)
        {
            // A null id leaves the query unchanged.
            if (id.HasValue)
                this.Queryable = Queryable.Where(x => x.Id == id);

            return this;
        }

        public IProdutoQuery ByDescricaoContains(string descricao)
        {
            if (!string.IsNullOrEmpty(descricao))
                this.Queryable = Queryable.Where(x => x.DescProduto.Contains(descricao));

            return this;
        }

        public IProdutoQuery ByProdutoClean(string produto)
        {
            if (!string.IsNullOrEmpty(produto))
                this.Queryable = Queryable.Where(x => x.Produto1.Replace("-", "").Equals(produto.Replace("-", "")));

            return this;
        }

        public IProdutoQuery ByProdutoFull(string produto)
        {
            if (!string.IsNullOrEmpty(produto))
                this.Queryable = Queryable.Include(x => x.ProdutosBarra)
                                    .Where(x => x.Produto1.Replace("-", "").Equals(produto.Replace("-", "")));

            return this;
        }
    }
}
