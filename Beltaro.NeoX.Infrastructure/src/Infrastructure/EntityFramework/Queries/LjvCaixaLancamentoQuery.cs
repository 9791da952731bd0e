/*
 * Only binds LjvCaixaLancamento to the Query base through the context and adds no filters of its
 * own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvCaixaLancamentoQuery : Query<LjvCaixaLancamento>, ILjvCaixaLancamentoQuery
    {
        public LjvCaixaLancamentoQuery(NeoXContext context) : base(context)
        {
        }
    }
}
