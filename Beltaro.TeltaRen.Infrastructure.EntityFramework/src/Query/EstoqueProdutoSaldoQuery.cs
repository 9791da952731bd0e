/*
 * Narrows EstoqueProdutoSaldo rows by branch, product, colour and, in one overload, size. Where
 * conditions are stacked on the inherited Queryable, and each method returns this so calls chain.
 */
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    /// <summary>
    /// Reads stock balances through BeltaroBalanceQueryContext.
    /// </summary>
    public class EstoqueProdutoSaldoQuery : Engine.Infrastructure.Query<EstoqueProdutoSaldo>, IEstoqueProdutoSaldoQuery
    {
        public EstoqueProdutoSaldoQuery(BeltaroBalanceQueryContext context) : base(context)
        {
        }

        /// <summary>
        /// Returns the query unchanged, so enumerating it yields whatever the base Queryable holds.
        /// </summary>
        public IEstoqueProdutoSaldoQuery GetAll()
        {
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndCor(string filial, string produto, string cor, string tamanho)
        {
            // Matches one size of a product colour at a branch. No argument is checked for null or
            // empty, so every condition is always added.
            Queryable = Queryable.Where(x => x.Filial.Equals(filial) && x.Produto.Equals(produto) && x.Cor.Equals(cor) && x.Tamanho.Equals(tamanho));
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilial(string filial)
        {
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilialAndProduto(string filial, string produto)
        {
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilialAndCodigoBarra(string filial, string codigoBarra)
        {
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndCor(string filial, string produto, string cor)
        {
            // This three-argument overload omits the size condition, so every size of that colour
            // at the branch is returned.
            Queryable = Queryable.Where(x => x.Filial.Equals(filial) && x.Produto.Equals(produto) && x.Cor.Equals(cor));
            return this;
        }

        public IEstoqueProdutoSaldoQuery ByFilialAndProdutoAndTamanho(string filial, string produto, string tamanho)
        {
            return this;
        }
    }
}
