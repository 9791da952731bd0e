/*
 * Query over ProdutosBarra with chainable filters by a single CodigoBarra string or by a List of
 * them.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutosBarraQuery : IQuery<ProdutosBarra>
    {
        IProdutosBarraQuery ByCodigoBarras(string CodigoBarra);
        IProdutosBarraQuery ByCodigoBarrasList(List<string> CodigoBarra);
    }
}
