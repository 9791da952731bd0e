/*
 * Finds a sold-product line by its full key of ticket, branch, sale date and item, replacing the
 * inherited Queryable and returning this for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaVendaProdutosQuery : Query<LojaVendaProduto>, ILojaVendaProdutosQuery
    {
        public LojaVendaProdutosQuery(TeltaRenContext context) : base(context)
        {
        }

        public ILojaVendaProdutosQuery ByItemVendaProduto(string ticket, string codigoFilial, DateTime dataVenda, string item)
        {
            // If any of the three strings is null or empty the query matches nothing; dataVenda is
            // never checked, so a default DateTime is still compared.
            if (!string.IsNullOrEmpty(ticket) && !string.IsNullOrEmpty(codigoFilial) && !string.IsNullOrEmpty(item))
                Queryable = Queryable.Where(x => x.Ticket.Equals(ticket) && x.CodigoFilial.Equals(codigoFilial) && x.DataVenda.Equals(dataVenda) && x.Item.Equals(item));
            else
                Queryable = Queryable.Where(x => false);

            return this;
        }
    }
}
