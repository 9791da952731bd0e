/*
 * Query over LojaCaixaTipo with one chainable filter by TipoLancamentoCaixa, returning the query
 * type.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaCaixaTipoQuery : IQuery<LojaCaixaTipo>
    {
        ILojaCaixaTipoQuery ByTipoLancamentoCaixa(string TipoLancamentoCaixa);
    }
}
