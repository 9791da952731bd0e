using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaSaidaQuery : IQuery<LojaSaida>
    {
        IQueryable<LojaSaida> AsQueryable();
        ILojaSaidaQuery ByPk(string romaneioProduto, string filial);
    }
}
