using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaCaixaTipoQuery : IQuery<LojaCaixaTipo>
    {
        IQueryable<LojaCaixaTipo> AsQueryable();
        ILojaCaixaTipoQuery ByTipoLancamentoCaixa(string TipoLancamentoCaixa);
    }
}
