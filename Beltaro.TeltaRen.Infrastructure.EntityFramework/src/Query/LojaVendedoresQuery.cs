/*
 * Filters salespeople by salesperson code, or by CPF together with branch code, each call
 * narrowing the inherited Queryable and returning this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaVendedoresQuery : Query<LojaVendedore>, ILojaVendedoresQuery
    {
        public LojaVendedoresQuery(TeltaRenContext context) : base(context)
        {

        }

        public ILojaVendedoresQuery byCodVendedor(string codVendedor)
        {
            // An empty or null code empties the result.
            if (!string.IsNullOrEmpty(codVendedor))
                Queryable = Queryable.Where(x => x.Vendedor.Equals(codVendedor));
            else
                Queryable = Queryable.Where(x => false);

            return this;
        }

        public ILojaVendedoresQuery byVendedorCpf(string cgf, string codigoFilial)
        {
            // Both values must be non-empty to filter; if either is missing the query is left
            // unchanged, so earlier chained filters still apply and otherwise all salespeople
            // match.
            if (!string.IsNullOrEmpty(cgf) && !string.IsNullOrEmpty(codigoFilial))
                Queryable = Queryable.Where(x => x.Cpf.Equals(cgf) && x.CodigoFilial.Equals(codigoFilial));

            return this;
        }
    }
}
