/*
 * Exposes StkSaldoSku rows through the base Query<StkSaldoSku> over the NeoXContext, with no
 * filters of its own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class EstoqueQuery : Query<StkSaldoSku>, IEstoqueQuery
    {
        public EstoqueQuery(NeoXContext context) : base(context)
        {
        }

    }
}
