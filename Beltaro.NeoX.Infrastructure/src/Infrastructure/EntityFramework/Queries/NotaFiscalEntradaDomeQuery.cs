/*
 * Exposes LnfNotaFiscalEntrada through the generic Query base under INotaFiscalEntradaDomeQuery,
 * adding no filters of its own, so every query goes through inherited members.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class NotaFiscalEntradaDomeQuery : Query<LnfNotaFiscalEntrada>, INotaFiscalEntradaDomeQuery
    {
        public NotaFiscalEntradaDomeQuery(NeoXContext context)
            : base(context)
        {
        }
    }
}
