using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IEstoqueProdutoQuery : IQuery<EstoqueProduto>
    {
        IQueryable<EstoqueProduto> AsQueryable();
        IEstoqueProdutoQuery GetByProduto(string produto, string corProduto, string filial);
    }
}
