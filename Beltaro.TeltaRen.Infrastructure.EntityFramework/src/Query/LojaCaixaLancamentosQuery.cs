/*
 * Exposes LojaCaixaLancamento rows through the Query base and adds no filters of its own.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaCaixaLancamentosQuery(TeltaRenContext context) : Query<LojaCaixaLancamento>(context), ILojaCaixaLancamentosQuery
    {
    }
}
