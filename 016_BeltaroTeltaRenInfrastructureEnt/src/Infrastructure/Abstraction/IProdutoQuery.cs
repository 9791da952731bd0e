using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutoQuery : IQuery<Produto>
    {
        IProdutoQuery ById(int? id);
        IProdutoQuery ByDescricaoContains(string descricao);
        IProdutoQuery ByProdutoClean(string produto);
        IProdutoQuery ByProdutoFull(string produto);
    }
}
