/*
 * Narrows sale operations to one operation code, returning this so the query can be chained or
 * run.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class OperacaoVendaQuery : Query<LjvOperacaoVendum>, IOperacaoVendaQuery
    {
        public OperacaoVendaQuery(TeltaRenContext context) : base(context)
        {
        }
        public IOperacaoVendaQuery GetByCodOperacao(string codOperacao)
        {
            // A null or empty code gives an empty result instead of every operation, so callers
            // cannot fetch all rows by passing nothing.
            if (!string.IsNullOrEmpty(codOperacao))
            {
                this.Queryable = this.Queryable.Where(w => w.CodOperacao == codOperacao);
            }
            else
            {
                this.Queryable = this.Queryable.Where(w => false);
            }

            return this;
        }
    }
}
