using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IEntradasQuery : IQuery<Entradas>
    {
        IQueryable<Entradas> AsQueryable();
        IEntradasQuery ByPrimaryKey(string nfEntrada, string serieNfEntrada, string nomeClifor);
    }
}
