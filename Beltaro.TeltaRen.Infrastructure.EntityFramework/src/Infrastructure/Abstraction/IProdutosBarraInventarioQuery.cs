/*
 * Query over ProdutosBarraInventario with one chainable filter taking a List of codigoBarras
 * strings.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutosBarraInventarioQuery : IQuery<ProdutosBarraInventario>
    {
        IProdutosBarraInventarioQuery ByCodigoBarrasList(List<string> codigoBarras);
    }
}
