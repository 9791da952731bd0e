using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IProdutosBarraInventarioQuery : IQuery<ProdutosBarraInventario>
    {
        IQueryable<ProdutosBarraInventario> AsQueryable();
        IProdutosBarraInventarioQuery ByCodigoBarras(string codigoBarra);
        IProdutosBarraInventarioQuery ByCodigoBarrasList(List<string> codigoBarras);
    }
}
