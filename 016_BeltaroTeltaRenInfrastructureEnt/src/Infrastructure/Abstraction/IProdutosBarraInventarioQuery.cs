using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutosBarraInventarioQuery : IQuery<ProdutosBarraInventario>
    {
        IProdutosBarraInventarioQuery ByCodigoBarras(string codigoBarra);
        IProdutosBarraInventarioQuery ByCodigoBarrasList(List<string> codigoBarras);
    }
}
