/*
 * Finds an exchange line of a sale by ticket, branch, sale date and item, replacing the inherited
 * Queryable and returning this so filters chain.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaVendaTrocasQuery : Query<LojaVendaTroca>, ILojaVendaTrocasQuery
    {
        public LojaVendaTrocasQuery(TeltaRenContext context) : base(context)
        {
        }

        public ILojaVendaTrocasQuery ByItemVendaTroca(string ticket, string codigoFilial, DateTime dataVenda, string item)
        {
            // A null or empty ticket, branch or item makes the result empty; the sale date is
            // compared for exact equality.
            if (!string.IsNullOrEmpty(ticket) && !string.IsNullOrEmpty(codigoFilial) && !string.IsNullOrEmpty(item))
                Queryable = Queryable.Where(x => x.Ticket.Equals(ticket) && x.CodigoFilial.Equals(codigoFilial) && x.DataVenda.Equals(dataVenda) && x.Item.Equals(item));
            else
                Queryable = Queryable.Where(x => false);

            return this;
        }
    }
}
