using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojasVarejoInventarioQuery : IQuery<LojasVarejoInventario>
    {
        IQueryable<LojasVarejoInventario> AsQueryable();
        ILojasVarejoInventarioQuery ByFilial(string filial);
    }
}
